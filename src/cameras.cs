/*
 * Switches the view among objects tagged cam: each cycle call deactivates all of them and
 * activates the one at carIndex, wrapping around at both ends.
 */
using UnityEngine;

public class cameras : MonoBehaviour {
	public int carIndex = 0;
	public GameObject[] Cameras ;
	// Use this for initialization
	void Start () {
		Cameras = GameObject.FindGameObjectsWithTag ("cam");
		// Start needs at least five tagged objects and leaves index 0 of the first five active,
		// matching carIndex 0; with exactly five, showPreviouscar from 0 wraps to 4.
		Cameras [4].SetActive (false);
		Cameras [1].SetActive (false);
		Cameras [2].SetActive (false);
		Cameras [3].SetActive (false);
	}
	
	public void showNextcar() {
		carIndex++;
		if (carIndex > Cameras.Length-1) {
			carIndex = 0;
		}
		for (int x = 0 ; x <= Cameras.Length-1 ; x++) {
			Cameras[x].SetActive(false);
		}
		Cameras[carIndex].SetActive(true);
	}
	public void showPreviouscar() {
		carIndex--;
		if (carIndex < 0) {
			carIndex = Cameras.Length-1;
		}
		for (int x = 0 ; x <= Cameras.Length-1 ; x++) {
			Cameras[x].SetActive(false);
		}
		Cameras[carIndex].SetActive(true);
	}

}
