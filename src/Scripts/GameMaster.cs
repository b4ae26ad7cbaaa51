/*
 * Sets up a hunting level and runs its pause menu and quit-confirmation dialog. On start it finds
 * ten spawn points in the scene and loads five animal prefabs from Resources. It then picks an
 * animal count and time limit from the loaded scene index, and spawns animals of the kind stored
 * in the "Enemy" preference. Each frame, Update toggles the quit dialog on Escape and drives
 * Time.timeScale from the pause flag. OnGUI draws the dialogs and, while one is open, freezes time
 * and disables the map camera, the player controller and the music. It reads the GameOver and
 * Complt flags of a LevelCompeletedOrGameOver on the same GameObject, which in turn reads
 * isPauseClicked, isEscapeClicked and LevelTotalTime from here.
 */
using UnityEngine;

public class GameMaster : MonoBehaviour {
	public GameObject[] SpawnPoints;
	public GameObject goat;
	public GameObject pig;
	public GameObject zebra;
	public GameObject sheep;
	public GameObject stag;
	/// <summary>
	/// How many animals Start spawns. The loop uses spawn points 0 to totalanimals-1, so this must
	/// not exceed the ten points found.
	/// </summary>
	public int totalanimals;
	/// <summary>
	/// Level time limit in seconds, copied by LevelCompeletedOrGameOver on its first Update.
	/// </summary>
	public int LevelTotalTime;
	bool togAdd;

	public GUIStyle pauseStyle;
	public Rect pauseR;

	public Texture2D pauseBGText;
	public Rect PausebgR;
	public Texture2D GpauseText;
	public Rect GpauseR;
	public GUIStyle MainMenuStyel;
	public Rect MainMenuR;
	public GUIStyle ResumeStyle;
	public Rect ResumeR;
	public GUIStyle RestartStyel;
	public Rect RestartR;

	public Texture2D EscapeBGText;
	public Rect EscapeR;
	public GUIStyle YesStyel;
	public Rect yesR;
	public GUIStyle noStyle;
	public Rect noR;
	/// <summary>
	/// Open state of the quit dialog. Escape in Update toggles it, and both the No button and
	/// opening the pause menu clear it.
	/// </summary>
	public bool isEscapeClicked;

	Texture close;

	public GUISkin LevlSkin;

	/// <summary>
	/// Open state of the pause menu. Update maps it to Time.timeScale every frame, and only the
	/// pause menu's own buttons set it back to false.
	/// </summary>
	public bool isPauseClicked;

	public Texture  PauseBackgroung;
	public AudioClip music;

	/// <summary>
	/// Design resolution that every Rect field is authored in; OnGUI scales from it to the real
	/// screen.
	/// </summary>
	private float native_height = 800;
	private float native_width = 1280;

	public Vector3 temppVec;
	public int adAds;

	void Start () {

		adAds = 1;
		temppVec = Vector3.zero;

		isEscapeClicked = false;
		isPauseClicked = false;
		// Spawn points are looked up by name, spawnpoint_1 to spawnpoint_10. A missing one leaves
		// a null entry that fails only when its index is used.
		SpawnPoints = new GameObject[10];
		for (int i=0; i < SpawnPoints.Length; i++) {
			SpawnPoints [i] = GameObject.Find ("spawnpoint_" + (i + 1));
		}

		goat = (GameObject)Resources.Load ("GOAT", typeof(GameObject));
		pig = (GameObject)Resources.Load ("PIG", typeof(GameObject));
		sheep = (GameObject)Resources.Load ("SHEEP", typeof(GameObject));
		stag = (GameObject)Resources.Load ("STAG", typeof(GameObject));
		zebra = (GameObject)Resources.Load ("ZEBRA", typeof(GameObject));

		// Scene indices 3 to 8 are the playable levels; for example, scene 5 spawns 4 animals with
		// 120 seconds. Any other index keeps the Inspector values.
		if (Application.loadedLevel == 3) {
			totalanimals = 2;
			LevelTotalTime = 80;
		} else if (Application.loadedLevel == 4) {
			totalanimals = 3;
			LevelTotalTime = 100;
		} else if (Application.loadedLevel == 5) {
			totalanimals = 4;
			LevelTotalTime = 120;
		} else if (Application.loadedLevel == 6) {
			totalanimals = 5;
			LevelTotalTime = 140;
		} else if (Application.loadedLevel == 7) {
			totalanimals = 6;
			LevelTotalTime = 160;
		} else if (Application.loadedLevel == 8) {
			totalanimals = 8;
			LevelTotalTime = 150;
		}

		// Enemy 1 to 5 selects goat, pig, zebra, stag or sheep; any other value spawns nothing.
		if (PlayerPrefs.GetInt ("Enemy") == 1) {
			for (int i = 0; i < 	totalanimals; i++) {
				// Integer Random.Range excludes its upper bound, so Random.Range(1,2) always
				// returns 1 and each goat sits exactly one unit along x from its spawn point.
				temppVec = new Vector3 (SpawnPoints [i].transform.position.x + Random.Range(1,2), SpawnPoints [i].transform.position.y, SpawnPoints [i].transform.position.z);
				Instantiate (goat, temppVec, SpawnPoints [i].transform.rotation);
			}
		} 
		else if (PlayerPrefs.GetInt ("Enemy") == 2) {
			for (int i = 0; i < 	totalanimals; i++) {
				Instantiate (pig, SpawnPoints [i].transform.position, SpawnPoints [i].transform.rotation);
			}
		} 
		else if (PlayerPrefs.GetInt ("Enemy") == 3) {
			for (int i = 0; i < totalanimals; i++) {
				Instantiate (zebra, SpawnPoints [i].transform.position, SpawnPoints [i].transform.rotation);
			}
		} 
		else if (PlayerPrefs.GetInt ("Enemy") == 4) {
			for (int i = 0; i < totalanimals; i++) {
				Instantiate (stag, SpawnPoints [i].transform.position, SpawnPoints [i].transform.rotation);
			}
		} 
		else if (PlayerPrefs.GetInt ("Enemy") == 5) {
			for (int i = 0; i < totalanimals; i++) {
				Instantiate (sheep, SpawnPoints [i].transform.position, SpawnPoints [i].transform.rotation);
			}
		}
	}
		
	void Update () {
		// Pressing Escape a second time closes the dialog and re-enables what OnGUI disabled while
		// it was open. Music returns only when MusicOn is the string "True".
		if (Input.GetKeyDown (KeyCode.Escape)) {
			isEscapeClicked = !isEscapeClicked;
			if (!isEscapeClicked) {
				GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = true;
				GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = true;
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					GetComponent<AudioSource>().enabled = true;
				}
			}
		}
		// Time.timeScale is static and carries over into a newly loaded scene, so it is set here
		// every frame. OnGUI runs after Update, so a dialog that sets it to 0 in OnGUI overrides
		// this reset within the same frame.
		if (isPauseClicked == true) {
			Time.timeScale = 0;

		} else if (isPauseClicked == false) {
			Time.timeScale = 1;

		}
	}

	void OnGUI()
	{
		// Example: a 1920x1080 screen gives rx = 1.5 and ry = 1.35, so each Rect covers the same
		// share of the screen as at 1280x800.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		// The quit dialog is shown only while the level is neither lost nor won, so the
		// end-of-level panels take precedence over it.
		if (isEscapeClicked == true &&  GetComponent<LevelCompeletedOrGameOver>().GameOver == false &&  GetComponent<LevelCompeletedOrGameOver>().Complt == false) {
			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				GetComponent<AudioSource>().enabled = false ;
			}

			if (PlayerPrefs.GetString ("MusicOn") == "False") {
				GetComponent<AudioSource>().enabled=false;
			}

			GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = false;
			GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = false;

			Time.timeScale = 0;

			GUI.DrawTexture (EscapeR, EscapeBGText);

			if (GUI.Button (yesR, string.Empty, YesStyel)) {
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					GetComponent<AudioSource>().enabled = true;
				}

				if (PlayerPrefs.GetString ("MusicOn") == "False") {
					GetComponent<AudioSource>().enabled=false;
				}
				Application.Quit ();

				GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = true;
				GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = true;

			}

			// No undoes every change the dialog made and clears isEscapeClicked, so the dialog is
			// not drawn next frame.
			if (GUI.Button (noR, string.Empty, noStyle)) {
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					GetComponent<AudioSource>().enabled = true;
				}

				if (PlayerPrefs.GetString ("MusicOn") == "False") {
					GetComponent<AudioSource>().enabled=false;
				}
				GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = true;
				Time.timeScale = 1;
				adAds = 1;


				GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = true;

				isEscapeClicked = false;
			}
		}

		// Short-circuiting means the pause button is not even drawn while a dialog or end panel is
		// showing. Pressing it can only set isPauseClicked to true.
		if (isPauseClicked == false && isEscapeClicked == false &&  GetComponent<LevelCompeletedOrGameOver>().GameOver == false &&  GetComponent<LevelCompeletedOrGameOver>().Complt == false && GUI.Button (pauseR, string.Empty, pauseStyle)) {
			isPauseClicked = !isPauseClicked;
		}

		if (isPauseClicked == true) {
			GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = false;
			GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = false;
			// Opening the pause menu closes the quit dialog, so the two are never drawn together.
			isEscapeClicked = false;


			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				GetComponent<AudioSource>().enabled=false;
			}

			if (PlayerPrefs.GetString ("MusicOn") == "False") {
				GetComponent<AudioSource>().enabled=false;
			}

			Time.timeScale = 0;

			GUI.DrawTexture (PausebgR, pauseBGText);
			GUI.DrawTexture (GpauseR, GpauseText);

			if (GUI.Button (MainMenuR, string.Empty, MainMenuStyel)) {
				// Main Menu and Restart reset isPauseClicked and timeScale themselves because
				// timeScale would otherwise stay 0 in the loaded scene.
				Application.LoadLevel ("Menu");
				GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = true;
				GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = true;
				isPauseClicked = false;
				Time.timeScale = 1;
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					GetComponent<AudioSource>().enabled = true;
				}

				if (PlayerPrefs.GetString ("MusicOn") == "False") {
					GetComponent<AudioSource>().enabled=false;
				}
			}

			if (GUI.Button (ResumeR, string.Empty, ResumeStyle)) {
				adAds = 1;
				GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = true;
				GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = true;
				isPauseClicked = false;
				Time.timeScale = 1;
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					GetComponent<AudioSource>().enabled = true;
				}

				if (PlayerPrefs.GetString ("MusicOn") == "False") {
					GetComponent<AudioSource>().enabled=false;
				}

			}

			if (GUI.Button (RestartR, string.Empty, RestartStyel)) {
				GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled = true;
				GameObject.FindGameObjectWithTag ("Player").GetComponent<FPSInputController> ().enabled = true;
				Application.LoadLevel (Application.loadedLevel);
				isPauseClicked = false;
				Time.timeScale = 1;
				if (PlayerPrefs.GetString ("MusicOn") == "True") {
					GetComponent<AudioSource>().enabled = true;
				}

				if (PlayerPrefs.GetString ("MusicOn") == "False") {
					GetComponent<AudioSource>().enabled=false;
				}

			}
		}
	}
}
