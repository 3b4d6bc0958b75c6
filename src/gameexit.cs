using UnityEngine;
public class gameexit : MonoBehaviour {
	

	/// <summary>
	/// Persisting this object keeps the Escape handler alive across every scene load.
	/// </summary>
	void Start () {
		DontDestroyOnLoad (gameObject);
	}
	

	void Update () {
		if (Input.GetKey (KeyCode.Escape)) {
			// Build index 0 is whatever scene is first in build settings.
			Application.LoadLevel(0);
		}
	}
}
