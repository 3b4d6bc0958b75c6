using UnityEngine;
public class gameexit : MonoBehaviour {
	

	/// <summary>
	/// Persisting this object keeps the Escape handler alive across every scene load; the copy that
	/// a reload of its own scene brings is removed.
	/// </summary>
	void Start () {
		if (FindObjectsOfType<gameexit> ().Length > 1) {
			Destroy (gameObject);
			return;
		}
		DontDestroyOnLoad (gameObject);
	}
	

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Build index 0 is whatever scene is first in build settings.
			Application.LoadLevel(0);
		}
	}
}
