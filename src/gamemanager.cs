/*
 * Runs one parking level: a 400-second countdown, four parking-spot flags, and a HUD with the
 * timer, the level number, a camera button and a restart button. Each frame, Update first runs
 * Game. Game shows the finish menu and stores the next level's unlock key when all four flags are
 * true, and shows the game-over menu when time runs out. Touching an object tagged engel freezes
 * time and shows game over. Start must find both menus while they are still active, since
 * GameObject.Find skips inactive objects, and then hides them.
 */
using UnityEngine;

public class gamemanager : MonoBehaviour {
	public string levelNumber;
	public float time;
	public float totalTime;
	public GameObject araba;
	public GameObject gameOverMenu;
	public GameObject gameFinishMenu;
	/// <summary>
	/// Index i is true while this object's collider is inside the trigger tagged spot(i+1); leaving
	/// a spot clears it, so all four must hold at once.
	/// </summary>
	public bool[] parkControl = new bool[4];
	public cameras Kamera;
	public GUIStyle timeStyle;
	public Texture2D camIcon ,refreshIcon;
	// Use this for initialization
	void Start () {
		// Time.timeScale is global and survives scene loads, so without this a reload after the
		// obstacle collision would start frozen at 0.
		Time.timeScale = 1f;
		
		time = 400f ;
		araba = GameObject.FindGameObjectWithTag("araba");
		levelNumber = Application.loadedLevelName;
		// Example: scene level12 gives "12" for the HUD label.
		levelNumber = levelNumber.Replace("level" ,string.Empty);
		gameFinishMenu = GameObject.Find ("finishmenu");
		gameOverMenu = GameObject.Find ("gameovermenu");
		gameFinishMenu.SetActive (false);
		gameOverMenu.SetActive (false);

		Kamera = FindObjectOfType<cameras> ();
	}
	

	void Update () {
		Game ();
		// Time.deltaTime is scaled, so once timeScale is 0 the countdown stops; totalTime is the
		// floored display value, e.g. 399.6 shows 399.
		time -= Time.deltaTime;
		totalTime = Mathf.Floor (time);
	}

	void Game () {
		if (parkControl [0] == true && parkControl [1] == true && parkControl [2] == true && parkControl [3] == true) {
			
			gameFinishMenu.SetActive (true);
			araba.SetActive (false);
			
			// Finishing levelN writes level(N+1)aktif = 1, which levelmanager reads to hide that
			// lock; e.g. level7 sets level8aktif. level32 has no branch, and the write repeats
			// every frame while all flags stay true.
			if (Application.loadedLevelName == "level1") {
				PlayerPrefs.SetInt ("level2aktif" , 1);
			}
			if (Application.loadedLevelName == "level2") {
				PlayerPrefs.SetInt ("level3aktif" , 1);
			}
			if (Application.loadedLevelName == "level3") {
				PlayerPrefs.SetInt ("level4aktif" , 1);
			}
			if (Application.loadedLevelName == "level4") {
				PlayerPrefs.SetInt ("level5aktif" , 1);
			}
			if (Application.loadedLevelName == "level5") {
				PlayerPrefs.SetInt ("level6aktif" , 1);
			}
			if (Application.loadedLevelName == "level6") {
				PlayerPrefs.SetInt ("level7aktif" , 1);
			}
			if (Application.loadedLevelName == "level7") {
				PlayerPrefs.SetInt ("level8aktif" , 1);
			}
			if (Application.loadedLevelName == "level8") {
				PlayerPrefs.SetInt ("level9aktif" , 1);
			}
			if (Application.loadedLevelName == "level9") {
				PlayerPrefs.SetInt ("level10aktif" , 1);
			}
			if (Application.loadedLevelName == "level10") {
				PlayerPrefs.SetInt ("level11aktif" , 1);
			}
			if (Application.loadedLevelName == "level11") {
				PlayerPrefs.SetInt ("level12aktif" , 1);
			}
			if (Application.loadedLevelName == "level12") {
				PlayerPrefs.SetInt ("level13aktif" , 1);
			}
			if (Application.loadedLevelName == "level13") {
				PlayerPrefs.SetInt ("level14aktif" , 1);
			}
			if (Application.loadedLevelName == "level14") {
				PlayerPrefs.SetInt ("level15aktif" , 1);
			}
			if (Application.loadedLevelName == "level15") {
				PlayerPrefs.SetInt ("level16aktif" , 1);
			}
			if (Application.loadedLevelName == "level16") {
				PlayerPrefs.SetInt ("level17aktif" , 1);
			}
			if (Application.loadedLevelName == "level17") {
				PlayerPrefs.SetInt ("level18aktif" , 1);
			}
			if (Application.loadedLevelName == "level18") {
				PlayerPrefs.SetInt ("level19aktif" , 1);
			}
			if (Application.loadedLevelName == "level19") {
				PlayerPrefs.SetInt ("level20aktif" , 1);
			}
			if (Application.loadedLevelName == "level20") {
				PlayerPrefs.SetInt ("level21aktif" , 1);
			}
			if (Application.loadedLevelName == "level21") {
				PlayerPrefs.SetInt ("level22aktif" , 1);
			}
			if (Application.loadedLevelName == "level22") {
				PlayerPrefs.SetInt ("level23aktif" , 1);
			}
			if (Application.loadedLevelName == "level23") {
				PlayerPrefs.SetInt ("level24aktif" , 1);
			}
			if (Application.loadedLevelName == "level24") {
				PlayerPrefs.SetInt ("level25aktif" , 1);
			}
			if (Application.loadedLevelName == "level25") {
				PlayerPrefs.SetInt ("level26aktif" , 1);
			}
			if (Application.loadedLevelName == "level26") {
				PlayerPrefs.SetInt ("level27aktif" , 1);
			}
			if (Application.loadedLevelName == "level27") {
				PlayerPrefs.SetInt ("level28aktif" , 1);
			}
			if (Application.loadedLevelName == "level28") {
				PlayerPrefs.SetInt ("level29aktif" , 1);
			}
			if (Application.loadedLevelName == "level29") {
				PlayerPrefs.SetInt ("level30aktif" , 1);
			}
			if (Application.loadedLevelName == "level30") {
				PlayerPrefs.SetInt ("level31aktif" , 1);
			}
			if (Application.loadedLevelName == "level31") {
				PlayerPrefs.SetInt ("level32aktif" , 1);
			}
		}
		// Time-out only hides the car and shows the menu; unlike the obstacle case it leaves
		// timeScale unchanged.
		if (time <= 0) {
			
			araba.SetActive (false);
			gameOverMenu.SetActive (true);
		}
	}
	void OnGUI () {

		GUI.Label (new Rect (Screen.width/2-100 , 10 ,100 , 50) , "Sure: " +totalTime , timeStyle);
		
		GUI.Label (new Rect (Screen.width - 170  , Screen.height/2 ,100 , 50) , "Level: " +levelNumber , timeStyle);
		
		if (GUI.Button (new Rect(Screen.width/2-300 , 10, 100,100) , camIcon , timeStyle)) {
			Kamera.showNextcar();
		}
		
		// Reloading the current scene reruns Start, which resets the timer, the flags and
		// timeScale.
		if (GUI.Button (new Rect(Screen.width-400 , 10, 100,100) , refreshIcon , timeStyle)) {
			Application.LoadLevel(Application.loadedLevel);
		}

	}
	/// <summary>
	/// Tags spot1 to spot4 map to indices 0 to 3; any other tag changes nothing.
	/// </summary>
	void OnTriggerEnter (Collider park) {
		if (park.gameObject.tag == "spot1") {
			parkControl[0] = true;
		}
		if (park.gameObject.tag == "spot2") {
			parkControl[1] = true ;
		}
		if (park.gameObject.tag == "spot3") {
			parkControl[2] = true ;
		}
		if (park.gameObject.tag == "spot4") {
			parkControl[3] = true ;
		}
		
	}
	
	void OnTriggerExit (Collider park) {
		if (park.gameObject.tag == "spot1") {
			parkControl[0] = false;
		}
		if (park.gameObject.tag == "spot2") {
			parkControl[1] = false ;
		}
		if (park.gameObject.tag == "spot3") {
			parkControl[2] = false ;
		}
		if (park.gameObject.tag == "spot4") {
			parkControl[3] = false ;
		}
		
	}

	/// <summary>
	/// timeScale 0 halts the countdown and physics steps while the game-over menu is shown.
	/// </summary>
	void OnCollisionEnter (Collision engel) {
		if (engel.gameObject.tag == "engel") {
			Time.timeScale = 0f;
			gameOverMenu.SetActive (true);
		}
	}
}
