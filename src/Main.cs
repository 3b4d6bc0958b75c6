/*
 * Provides three public, parameterless actions: load the level-select scene, open a web page, or
 * quit the application.
 */
using UnityEngine;

public class Main : MonoBehaviour {
	public void PlayGame() {
		Application.LoadLevel("levelselect");
	}
	
	public void RateGame() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.cyneno.dagatirmanma3d");
	}

	public void QuitGame() {
		Application.Quit();
	}
	
}
