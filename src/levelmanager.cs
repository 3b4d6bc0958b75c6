/*
 * Drives the level-select screen's lock overlays from saved progress. Start can wipe PlayerPrefs
 * first, then copies the keys level2aktif to level32aktif, which gamemanager writes, into the
 * levelkontrol fields once. Every frame, Update hides levelLockN when levelkontrolN is 1 and shows
 * it otherwise, for N from 2 to 32. Because the keys are read only in Start, progress saved while
 * this scene runs appears only after the scene loads again.
 */
using UnityEngine;

public class levelmanager : MonoBehaviour {
	public GameObject levelUnlock2 , levelUnlock3 , levelUnlock4, levelUnlock5 , levelUnlock6 , levelUnlock7 , levelUnlock8 , levelUnlock9 , levelUnlock10;
	public GameObject levelUnlock11 , levelUnlock12 , levelUnlock13  , levelUnlock14 , levelUnlock15 , levelUnlock16 , levelUnlock17 , levelUnlock18 , levelUnlock19 , levelUnlock20;
	public GameObject levelUnlock21 , levelUnlock22 ,levelUnlock23 , levelUnlock24 , levelUnlock25 , levelUnlock26 , levelUnlock27 , levelUnlock28 , levelUnlock29 , levelUnlock30;
	public GameObject levelUnlock31 , levelUnlock32 ;

	/// <summary>
	/// Each of these must be assigned, since Update calls SetActive on every one of them each frame
	/// with no null check.
	/// </summary>
	public GameObject levelLock2 , levelLock3 , levelLock4, levelLock5 , levelLock6 , levelLock7 , levelLock8 , levelLock9 , levelLock10;
	public GameObject levelLock11 , levelLock12 , levelLock13  , levelLock14 , levelLock15 , levelLock16 , levelLock17 , levelLock18 , levelLock19 , levelLock20;
	public GameObject levelLock21 , levelLock22 ,levelLock23 , levelLock24 , levelLock25 , levelLock26 , levelLock27 , levelLock28 , levelLock29 , levelLock30;
	public GameObject levelLock31 , levelLock32 ;


	/// <summary>
	/// Cached copies of the saved keys: 1 means open; any other value, including the 0 that GetInt
	/// returns for a missing key, keeps the lock shown.
	/// </summary>
	public int levelkontrol2 , levelkontrol3, levelkontrol4 ,  levelkontrol5 ,  levelkontrol6 ,  levelkontrol7 , levelkontrol8 , levelkontrol9 , levelkontrol10;
	public int levelkontrol11 , levelkontrol12 ,  levelkontrol13 ,  levelkontrol14 ,  levelkontrol15 ,  levelkontrol16 , levelkontrol17 , levelkontrol18 , levelkontrol19 , levelkontrol20;
	public int levelkontrol21 , levelkontrol22 ,  levelkontrol23 ,  levelkontrol24 ,  levelkontrol25 ,  levelkontrol26 , levelkontrol27 , levelkontrol28 , levelkontrol29 , levelkontrol30;
	public int levelkontrol31 , levelkontrol32 ;

	/// <summary>
	/// When set, Start clears every PlayerPrefs key, not only the level keys, before reading, so
	/// levels 2 to 32 all read 0 and show locked.
	/// </summary>
	public bool deleteAll;
	// Use this for initialization
	void Start () {

		if( deleteAll  ) {
			PlayerPrefs.DeleteAll();
		}

		// Key levelNaktif is the one gamemanager sets on finishing level N-1; e.g. after
		// completing level4, level5aktif is 1 and levelkontrol5 becomes 1.
		levelkontrol2 = PlayerPrefs.GetInt ("level2aktif" );
		levelkontrol3 = PlayerPrefs.GetInt ("level3aktif" );
		levelkontrol4 = PlayerPrefs.GetInt ("level4aktif" );
		levelkontrol5 = PlayerPrefs.GetInt ("level5aktif" );
		levelkontrol6 = PlayerPrefs.GetInt ("level6aktif" );
		levelkontrol7 = PlayerPrefs.GetInt ("level7aktif" );
		levelkontrol8 = PlayerPrefs.GetInt ("level8aktif" );
		levelkontrol9 = PlayerPrefs.GetInt ("level9aktif" );
		levelkontrol10 = PlayerPrefs.GetInt ("level10aktif" );
		levelkontrol11 = PlayerPrefs.GetInt ("level11aktif" );
		levelkontrol12 = PlayerPrefs.GetInt ("level12aktif" );
		levelkontrol13 = PlayerPrefs.GetInt ("level13aktif" );
		levelkontrol14 = PlayerPrefs.GetInt ("level14aktif" );
		levelkontrol15 = PlayerPrefs.GetInt ("level15aktif" );
		levelkontrol16 = PlayerPrefs.GetInt ("level16aktif" );
		levelkontrol17 = PlayerPrefs.GetInt ("level17aktif" );
		levelkontrol18 = PlayerPrefs.GetInt ("level18aktif" );
		levelkontrol19 = PlayerPrefs.GetInt ("level19aktif" );
		levelkontrol20 = PlayerPrefs.GetInt ("level20aktif" );
		levelkontrol21 = PlayerPrefs.GetInt ("level21aktif" );
		levelkontrol22 = PlayerPrefs.GetInt ("level22aktif" );
		levelkontrol23 = PlayerPrefs.GetInt ("level23aktif" );
		levelkontrol24 = PlayerPrefs.GetInt ("level24aktif" );
		levelkontrol25 = PlayerPrefs.GetInt ("level25aktif" );
		levelkontrol26 = PlayerPrefs.GetInt ("level26aktif" );
		levelkontrol27 = PlayerPrefs.GetInt ("level27aktif" );
		levelkontrol28 = PlayerPrefs.GetInt ("level28aktif" );
		levelkontrol29 = PlayerPrefs.GetInt ("level29aktif" );
		levelkontrol30 = PlayerPrefs.GetInt ("level30aktif" );
		levelkontrol31 = PlayerPrefs.GetInt ("level31aktif" );
		levelkontrol32 = PlayerPrefs.GetInt ("level32aktif" );

	}
	
	// Update is called once per frame
	void Update () {
		// Both branches set the state every frame, so the overlay always tracks the field;
		// changing a levelkontrol value in the Inspector during play shows on the next frame.
		// Trace: levelkontrol2 = 1 hides levelLock2, and 0 shows it.
		if (levelkontrol2 == 1 ) {
			levelLock2.SetActive (false);
		}else {
			levelLock2.SetActive (true);
		}
		if (levelkontrol3 == 1 ) {
			levelLock3.SetActive (false);
		}else {
			levelLock3.SetActive (true);
		}
		if (levelkontrol4 == 1 ) {
			levelLock4.SetActive (false);
		}else {
			levelLock4.SetActive (true);
		}
		if (levelkontrol5 == 1 ) {
			levelLock5.SetActive (false);
		}else {
			levelLock5.SetActive (true);
		}
		if (levelkontrol6 == 1 ) {
			levelLock6.SetActive (false);
		}else {
			levelLock6.SetActive (true);
		}
		if (levelkontrol7 == 1 ) {
			levelLock7.SetActive (false);
		}else {
			levelLock7.SetActive (true);
		}
		if (levelkontrol8 == 1 ) {
			levelLock8.SetActive (false);
		}else {
			levelLock8.SetActive (true);
		}
		if (levelkontrol9 == 1 ) {
			levelLock9.SetActive (false);
		}else {
			levelLock9.SetActive (true);
		}
		// Each level is checked on its own, so a later level can show open while an earlier one
		// shows locked if only its key is set.
		if (levelkontrol10 == 1 ) {
			levelLock10.SetActive (false);
		}else {
			levelLock10.SetActive (true);
		}
		if (levelkontrol11 == 1 ) {
			levelLock11.SetActive (false);
		}else {
			levelLock11.SetActive (true);
		}
		if (levelkontrol12 == 1 ) {
			levelLock12.SetActive (false);
		}else {
			levelLock12.SetActive (true);
		}
		if (levelkontrol13 == 1 ) {
			levelLock13.SetActive (false);
		}else {
			levelLock13.SetActive (true);
		}
		if (levelkontrol14 == 1 ) {
			levelLock14.SetActive (false);
		}else {
			levelLock14.SetActive (true);
		}
		if (levelkontrol15 == 1 ) {
			levelLock15.SetActive (false);
		}else {
			levelLock15.SetActive (true);
		}
		if (levelkontrol16 == 1 ) {
			levelLock16.SetActive (false);
		}else {
			levelLock16.SetActive (true);
		}
		if (levelkontrol17 == 1 ) {
			levelLock17.SetActive (false);
		}else {
			levelLock17.SetActive (true);
		}
		if (levelkontrol18 == 1 ) {
			levelLock18.SetActive (false);
		}else {
			levelLock18.SetActive (true);
		}
		if (levelkontrol19 == 1 ) {
			levelLock19.SetActive (false);
		}else {
			levelLock19.SetActive (true);
		}
		if (levelkontrol20 == 1 ) {
			levelLock20.SetActive (false);
		}else {
			levelLock20.SetActive (true);
		}
		if (levelkontrol21 == 1 ) {
			levelLock21.SetActive (false);
		}else {
			levelLock21.SetActive (true);
		}
		if (levelkontrol22 == 1 ) {
			levelLock22.SetActive (false);
		}else {
			levelLock22.SetActive (true);
		}
		if (levelkontrol23 == 1 ) {
			levelLock23.SetActive (false);
		}else {
			levelLock23.SetActive (true);
		}
		if (levelkontrol24 == 1 ) {
			levelLock24.SetActive (false);
		}else {
			levelLock24.SetActive (true);
		}
		if (levelkontrol25 == 1 ) {
			levelLock25.SetActive (false);
		}else {
			levelLock25.SetActive (true);
		}
		if (levelkontrol26 == 1 ) {
			levelLock26.SetActive (false);
		}else {
			levelLock26.SetActive (true);
		}
		if (levelkontrol27 == 1 ) {
			levelLock27.SetActive (false);
		}else {
			levelLock27.SetActive (true);
		}
		if (levelkontrol28 == 1 ) {
			levelLock28.SetActive (false);
		}else {
			levelLock28.SetActive (true);
		}
		if (levelkontrol29 == 1 ) {
			levelLock29.SetActive (false);
		}else {
			levelLock29.SetActive (true);
		}
		if (levelkontrol30 == 1 ) {
			levelLock30.SetActive (false);
		}else {
			levelLock30.SetActive (true);
		}
		if (levelkontrol31 == 1 ) {
			levelLock31.SetActive (false);
		}else {
			levelLock31.SetActive (true);
		}
		// Level 32 is the last lock; gamemanager writes no key beyond level32aktif.
		if (levelkontrol32 == 1 ) {
			levelLock32.SetActive (false);
		}else {
			levelLock32.SetActive (true);
		}

	}
}
