using UnityEngine;

/// <summary>
/// Tags its object "cam" so cameras.Start can find it.
/// </summary>
public class tagger : MonoBehaviour {


	// Use this for initialization
	void Start () {
		gameObject.tag = "cam";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
