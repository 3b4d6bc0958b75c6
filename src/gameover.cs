/*
 * Scene actions for end menus; nextLevel loads build index plus one, so the next level must follow
 * in build order.
 */
using UnityEngine;

public class gameover : MonoBehaviour {
	public void rePlay() {
		Application.LoadLevel(Application.loadedLevel);
	}
	public void MainGo() {
		Application.LoadLevel("Main");
	}
	public void selectlevel() {
		Application.LoadLevel("levelselect");
	}
	public void nextLevel() {
		Application.LoadLevel(Application.loadedLevel+1);
	}

}
