/*
 * Gives one public, parameterless method for each level from 1 to 32, and each method loads the
 * scene named levelN by name. A method of this shape can be wired as a button callback. None of
 * the methods reads the levelNaktif keys, so nothing here blocks a locked level. Locking is only
 * what levelmanager shows or hides.
 */
using UnityEngine;

public class levelload : MonoBehaviour {
	/// <summary>
	/// Level 1 has neither a lock overlay nor an unlock key in levelmanager, so nothing gates it.
	/// </summary>
	public void level1load() {
		Application.LoadLevel("level1");
	}
	public void level2load() {
		Application.LoadLevel("level2");
	}
	public void level3load() {
		Application.LoadLevel("level3");
	}
	public void level4load() {
		Application.LoadLevel("level4");
	}
	public void level5load() {
		Application.LoadLevel("level5");
	}
	public void level6load() {
		Application.LoadLevel("level6");
	}
	public void level7load() {
		Application.LoadLevel("level7");
	}
	public void level8load() {
		Application.LoadLevel("level8");
	}
	public void level9load() {
		Application.LoadLevel("level9");
	}
	/// <summary>
	/// Each string must match a scene name in the build exactly; renaming a scene breaks only its
	/// own method here and the matching level name check in gamemanager.
	/// </summary>
	public void level10load() {
		Application.LoadLevel("level10");
	}
	public void level11load() {
		Application.LoadLevel("level11");
	}
	public void level12load() {
		Application.LoadLevel("level12");
	}
	public void level13load() {
		Application.LoadLevel("level13");
	}
	public void level14load() {
		Application.LoadLevel("level14");
	}
	public void level15load() {
		Application.LoadLevel("level15");
	}
	public void level16load() {
		Application.LoadLevel("level16");
	}
	public void level17load() {
		Application.LoadLevel("level17");
	}
	public void level18load() {
		Application.LoadLevel("level18");
	}
	public void level19load() {
		Application.LoadLevel("level19");
	}
	public void level20load() {
		Application.LoadLevel("level20");
	}
	public void level21load() {
		Application.LoadLevel("level21");
	}
	public void level22load() {
		Application.LoadLevel("level22");
	}
	public void level23load() {
		Application.LoadLevel("level23");
	}
	public void level24load() {
		Application.LoadLevel("level24");
	}
	public void level25load() {
		Application.LoadLevel("level25");
	}
	public void level26load() {
		Application.LoadLevel("level26");
	}
	public void level27load() {
		Application.LoadLevel("level27");
	}
	public void level28load() {
		Application.LoadLevel("level28");
	}
	public void level29load() {
		Application.LoadLevel("level29");
	}
	public void level30load() {
		Application.LoadLevel("level30");
	}
	public void level31load() {
		Application.LoadLevel("level31");
	}
	/// <summary>
	/// level32 is the last scene reachable here, matching the last key levelmanager reads.
	/// </summary>
	public void level32load() {
		Application.LoadLevel("level32");
	}

}
