/*
 * Tracks the outcome of a dino level and draws its HUD and end screens. Update counts Dino-tagged
 * objects and counts down a timer copied from DinoMaster.totaltime. It sets GameOver by health in
 * mode 1 or by time in mode 2, and sets Complt once no dinos remain, saving an unlock key in
 * PlayerPrefs. OnGUI shows the HUD only while no end state, pause or quit dialog is active.
 * Otherwise it draws the game-over or level-complete panel, freezes time and offers restart, menu
 * or next-level buttons, reading pause state from a DinoMaster on the same GameObject.
 */
using UnityEngine;

public class LevelCmpltGmOverDino : MonoBehaviour {
	
	public GUIStyle timeStyle;
	public Rect timeR;
	public Texture2D healthBarText;
	public Rect healthBarR;
	public Texture2D healthText;
	public Rect healthR;
	public GUIStyle scoreStyle;
	public Rect scoreR;
	public GUIStyle animalNo;
	public Rect animalR;
	public Texture2D gameOverText;
	public Rect gameOverR;
	public Texture2D gameOverTexttitle;
	public Rect gameOvertitleR;
	public GUIStyle restartStyle;
	public Rect restartR;
	public GUIStyle mainMenuStyle;
	public Rect mainMenuR;
	public Texture2D gameOverBackgroundT;
	public Rect gameOverBackgroundR;
	public Texture2D levelcompletedText;
	public Rect levelcompletedR;
	public Texture2D levelcmplttitle;
	public Rect levelcmplttitleR;
	public GUIStyle restartStyle1;
	public Rect restartR1;
	public GUIStyle mainMenuStyle1;
	public Rect mainMenuR1;
	public GUIStyle nextLevelStyle;
	public Rect  nextLevelR;

	public int score;
	public float TotalTime;

	public int totalDinos;
	public GameObject[] Animal;
	
	public bool GameOver;
	public bool Complt;

	private float native_width = 1280f;
	private float native_height = 800f;

	public float tempTime;

	/// <summary>
	/// Makes Update copy the timer only once: ab is 1 until the first Update, then 2.
	/// </summary>
	public int ab;
	public GameObject playerGun;
	public int adAds;

	void Start () {
		ab = 1;
		adAds = 1;		
	}

	void Update () {
		if (ab == 1) {
			ab = 2;
			// Read in the first Update rather than Start because every Start in the loaded scene
			// runs before any Update, so DinoMaster.Start has already set totaltime for this
			// level.
			TotalTime = GameObject.Find ("DinoMaster").GetComponent<DinoMaster> ().totaltime;
		}

				// Counting by tag every frame means dinos destroyed or untagged elsewhere lower
				// the count. Reaching zero triggers completion below.
				Animal = GameObject.FindGameObjectsWithTag ("Dino");
				totalDinos = Animal.Length;
				// The countdown uses scaled time, so it stops while timeScale is 0. For example, a
				// totaltime of 90 drops below 1 after about 89 unpaused seconds.
				TotalTime = TotalTime - Time.deltaTime;
				tempTime = Mathf.Round (TotalTime);

				// Mode 1 ends the game once the healthR width on the LevelCmpltGmOverDino of the
				// object named DinoMaster goes negative. Neither GameOver nor Complt is cleared
				// anywhere here.
				if (PlayerPrefs.GetInt ("Mode") == 1) {
						if (GameObject.Find ("DinoMaster").GetComponent<LevelCmpltGmOverDino> ().healthR.width < 0) {
						GameOver = true;
						}
				} else if (PlayerPrefs.GetInt ("Mode") == 2) {
						if (TotalTime < 1) {
								GameOver = true;
						}
				}

				// With no dinos left, a flag is saved under a key built from a letter for the
				// Enemy setting (1 G, 2 P, 3 Z, 4 S, 5 H), then L, then the scene index minus one.
				// For example, Enemy 2 on scene 5 stores PL4. This repeats every frame while the
				// count stays zero.
				if (totalDinos < 1) {
						Complt = true;
			if (PlayerPrefs.GetInt("Enemy")==1){
				if (Application.loadedLevel==3){
				PlayerPrefs.SetInt("GL2",1);
				}
				else if (Application.loadedLevel==4){
					PlayerPrefs.SetInt("GL3",1);
				}
	else if (Application.loadedLevel==5){
					PlayerPrefs.SetInt("GL4",1);
				}
	else if (Application.loadedLevel==6){
					PlayerPrefs.SetInt("GL5",1);
				}
	else if (Application.loadedLevel==7){
					PlayerPrefs.SetInt("GL6",1);
				}
	else if (Application.loadedLevel==8){
					PlayerPrefs.SetInt("GL7",1);
				}

			}

			else if (PlayerPrefs.GetInt("Enemy")==2){
				if (Application.loadedLevel==3){
					PlayerPrefs.SetInt("PL2",1);
				}
				else if (Application.loadedLevel==4){
					PlayerPrefs.SetInt("PL3",1);
				}
				else if (Application.loadedLevel==5){
					PlayerPrefs.SetInt("PL4",1);
				}
				else if (Application.loadedLevel==6){
					PlayerPrefs.SetInt("PL5",1);
				}
				else if (Application.loadedLevel==7){
					PlayerPrefs.SetInt("PL6",1);
				}
				else if (Application.loadedLevel==8){
					PlayerPrefs.SetInt("PL7",1);
				}
				
			}


			else if (PlayerPrefs.GetInt("Enemy")==3){
				if (Application.loadedLevel==3){
					PlayerPrefs.SetInt("ZL2",1);
				}
				else if (Application.loadedLevel==4){
					PlayerPrefs.SetInt("ZL3",1);
				}
				else if (Application.loadedLevel==5){
					PlayerPrefs.SetInt("ZL4",1);
				}
				else if (Application.loadedLevel==6){
					PlayerPrefs.SetInt("ZL5",1);
				}
				else if (Application.loadedLevel==7){
					PlayerPrefs.SetInt("ZL6",1);
				}
				else if (Application.loadedLevel==8){
					PlayerPrefs.SetInt("ZL7",1);
				}
				
			}

			else if (PlayerPrefs.GetInt("Enemy")==4){
				if (Application.loadedLevel==3){
					PlayerPrefs.SetInt("SL2",1);
				}
				else if (Application.loadedLevel==4){
					PlayerPrefs.SetInt("SL3",1);
				}
				else if (Application.loadedLevel==5){
					PlayerPrefs.SetInt("SL4",1);
				}
				else if (Application.loadedLevel==6){
					PlayerPrefs.SetInt("SL5",1);
				}
				else if (Application.loadedLevel==7){
					PlayerPrefs.SetInt("SL6",1);
				}
				else if (Application.loadedLevel==8){
					PlayerPrefs.SetInt("SL7",1);
				}
				
			}

			else if (PlayerPrefs.GetInt("Enemy")==5){
				if (Application.loadedLevel==3){
					PlayerPrefs.SetInt("HL2",1);
				}
				else if (Application.loadedLevel==4){
					PlayerPrefs.SetInt("HL3",1);
				}
				else if (Application.loadedLevel==5){
					PlayerPrefs.SetInt("HL4",1);
				}
				else if (Application.loadedLevel==6){
					PlayerPrefs.SetInt("HL5",1);
				}
				else if (Application.loadedLevel==7){
					PlayerPrefs.SetInt("HL6",1);
				}
				else if (Application.loadedLevel==8){
					PlayerPrefs.SetInt("HL7",1);
				}
				
			}

				}
		}


	void OnGUI()
	{

		float rx = Screen.width / native_width;  
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1)); 

		// The HUD is hidden whenever an end panel, the pause panel or the quit dialog is up. The
		// last two flags come from the DinoMaster on this GameObject.
		if (GameOver == false && Complt == false &&
			gameObject.GetComponent<DinoMaster>().isPauseClicked == false 
		    && gameObject.GetComponent<DinoMaster>().isEscapeClicked == false) {

			GUI.Label (animalR, "Dinos Left: " +totalDinos, animalNo);

					if (PlayerPrefs.GetInt ("Mode") == 2) {
							// tempTime is the rounded countdown, so 89.6 shows as 90.
							GUI.Label (timeR, "Time Left: " +tempTime, timeStyle);
					}


					if (PlayerPrefs.GetInt ("Mode") == 1) {

							GUI.DrawTexture (healthBarR, healthBarText);
							GUI.DrawTexture (healthR, healthText);
					}
		}

		// Game over is tested first, so if both flags are set the game-over panel wins. Music is
		// switched off here whatever MusicOn holds.
		if (GameOver == true) {

						if (PlayerPrefs.GetString ("MusicOn") == "True") {

				GetComponent<AudioSource> ().enabled = false;

				}
				if (PlayerPrefs.GetString ("MusicOn") == "False") {
							GetComponent<AudioSource> ().enabled = false;
				}

			Time.timeScale = 0;
						// adAds is only advanced outside the scene named Menu.
						if (Application.loadedLevelName != "Menu") {

								if (adAds == 1) {
										adAds = 2;
								}
						}


						// While paused, the end panel is not drawn, leaving the pause panel as the
						// only set of buttons.
						if (gameObject.GetComponent<DinoMaster>().isPauseClicked == false) {

								GUI.DrawTexture (gameOverBackgroundR, gameOverBackgroundT);
								GUI.DrawTexture (gameOverR, gameOverText);
								GUI.DrawTexture (gameOvertitleR, gameOverTexttitle);



								if (GUI.Button (restartR, string.Empty, restartStyle)) {
										
					if (PlayerPrefs.GetString ("MusicOn") == "True") {
						
						GetComponent<AudioSource> ().enabled = true;
						
					}
					if (PlayerPrefs.GetString ("MusicOn") == "False") {
						GetComponent<AudioSource> ().enabled = false;
					}
										// Time.timeScale is left at 0 here. In the reloaded level,
										// DinoMaster.Update sets it back to 1 while not paused.
										Application.LoadLevel (Application.loadedLevel);
								}

								if (GUI.Button (mainMenuR, string.Empty, mainMenuStyle)) {
										
					if (PlayerPrefs.GetString ("MusicOn") == "True") {
						
						GetComponent<AudioSource> ().enabled = true;
						
					}
					if (PlayerPrefs.GetString ("MusicOn") == "False") {
						GetComponent<AudioSource> ().enabled = false;
					}
										Application.LoadLevel ("Menu");
								}
						}
				} else if (Complt == true) {

			if (PlayerPrefs.GetString ("MusicOn") == "True") {
				
				GetComponent<AudioSource> ().enabled = false;
				
			}
			if (PlayerPrefs.GetString ("MusicOn") == "False") {
				GetComponent<AudioSource> ().enabled = false;
			}

						Time.timeScale = 0;
			// The level-complete panel is likewise skipped while paused.
			if (gameObject.GetComponent<DinoMaster>().isPauseClicked == false) {

				if (adAds == 1) {
					adAds = 2;
				}
								GUI.DrawTexture (levelcompletedR, levelcompletedText);
								GUI.DrawTexture (levelcmplttitleR, levelcmplttitle);

								if (GUI.Button (mainMenuR1, string.Empty, mainMenuStyle1)) {
					if (PlayerPrefs.GetString ("MusicOn") == "True") {
						
						GetComponent<AudioSource> ().enabled = true;
						
					}
					if (PlayerPrefs.GetString ("MusicOn") == "False") {
						GetComponent<AudioSource> ().enabled = false;
					}
										// Both completion buttons reactivate playerGun before the
										// scene changes.
										playerGun.SetActive(true);
										Application.LoadLevel ("Menu");
								}

						if (GUI.Button (nextLevelR, string.Empty, nextLevelStyle)) {
					if (PlayerPrefs.GetString ("MusicOn") == "True") {
						
						GetComponent<AudioSource> ().enabled = true;
						
					}
					if (PlayerPrefs.GetString ("MusicOn") == "False") {
						GetComponent<AudioSource> ().enabled = false;
					}
											playerGun.SetActive(true);
							// Loads the scene at the next build index, for example from scene 5 to
							// scene 6.
							Application.LoadLevel (Application.loadedLevel + 1);
						}
		}
						
				}

	}



}
