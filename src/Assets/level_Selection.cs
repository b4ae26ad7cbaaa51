/*
 * Runs a two-stage selection screen: first pick one of five animals, then pick one of six levels
 * for it, with Escape opening a quit dialog. Start finds five tagged scene objects and reads the
 * music preference. Each frame, Update turns and moves this object toward whichever of the five is
 * active. OnGUI has three states, driven by slect_Level and isEscapeClickd. It uses PlayerPrefs to
 * pass the chosen animal as "Enemy" (1 to 5), to read per-animal unlock keys, and to toggle
 * "SoundOn".
 */
using UnityEngine;

public class level_Selection : MonoBehaviour {

	public GameObject goat;
	public GameObject pig;
	public GameObject zebra;
	public GameObject sheep;
	public GameObject stag;
	public bool Select_Animal;
	public bool isGoatSelected;
	public bool isPigelected;
	public bool isZebraSelected;
	public bool isStagSelected;
	public bool isSheepSelected;
	public float speed;
	public bool isButtonClicked;
	/// <summary>
	/// GUI rects are laid out for this 1280x800 space, and OnGUI scales them to the real screen.
	/// </summary>
	private float native_height=800;
	private float native_width=1280;
	public GUISkin LevlSkin;

	/// <summary>
	/// Holds the animal number shown on the previous OnGUI pass, so the animal's sound plays only
	/// when the selection changes.
	/// </summary>
	public int ab;
	/// <summary>
	/// Index of the animal on show, from 1 to 5, in the order goat, pig, zebra, stag, sheep; the
	/// next and prev buttons keep it in that range.
	/// </summary>
	public int animalNum;
	public GUIStyle BackTex;
	public Rect backR;
	
	public GUIStyle nextText;
	public Rect nextR;
	public GUIStyle prevText;
	public Rect prevR;
	
	public GUIStyle huntTex;
	public Rect huntR;
	public GUIStyle menuTex;
	public Rect menuR;

	public GUIStyle seltitleText;
	public Rect seltitleR;
	public Texture2D mainBg1Tex;
	public Rect mainBg1R;
	public Texture2D mainBg2Tex;
	public Rect mainBg2R;
	public Texture2D mainBg3Tex;
	public Rect mainBg3R;
	public Texture2D mainBg4Tex;
	public Rect mainBg4R;
	public Texture2D mainBg5Tex;
	public Rect mainBg5R;
	public Texture mainBG11;
	public Texture select_hunt;
	
	// grasslands
	public GUIStyle GL1Tex;
	/// <summary>
	/// Styles and rects for the six level buttons shown when Enemy is 1. The lock textures are
	/// drawn over levels 2 to 6 while their unlock key is not 1. The four groups below follow the
	/// same layout for Enemy 2 to 5.
	/// </summary>
	public Rect GL1R;
	public GUIStyle GL2Tex;
	public Rect GL2R;
	public Texture2D lockTex2;
	public Rect lockR2;
	public GUIStyle GL3Tex;
	public Rect GL3R;
	public Texture2D lockTex3;
	public Rect lockR3;
	public GUIStyle GL4Tex;
	public Rect GL4R;
	public Texture2D lockTex4;
	public Rect lockR4;
	public GUIStyle GL5Tex;
	public Rect GL5R;
	public Texture2D lockTex5;
	public Rect lockR5;
	public GUIStyle GL6Tex;
	public Rect GL6R;
	public Texture2D lockTex6;
	public Rect lockR6;
	
	// pig
	public GUIStyle PL1Tex;
	public Rect PL1R;
	public GUIStyle PL2Tex;
	public Rect PL2R;
	public Texture2D lockTex22;
	public Rect lockR22;
	public GUIStyle PL3Tex;
	public Rect PL3R;
	public Texture2D lockTex23;
	public Rect lockR23;
	public GUIStyle PL4Tex;
	public Rect PL4R;
	public Texture2D lockTex24;
	public Rect lockR24;
	public GUIStyle PL5Tex;
	public Rect PL5R;
	public Texture2D lockTex25;
	public Rect lockR25;
	public GUIStyle PL6Tex;
	public Rect PL6R;
	public Texture2D lockTex26;
	public Rect lockR26;
	
	// zebra
	public GUIStyle ZL1Tex;
	public Rect ZL1R;
	public GUIStyle ZL2Tex;
	public Rect ZL2R;
	public Texture2D lockTex32;
	public Rect lockR32;
	public GUIStyle ZL3Tex;
	public Rect ZL3R;
	public Texture2D lockTex33;
	public Rect lockR33;
	public GUIStyle ZL4Tex;
	public Rect ZL4R;
	public Texture2D lockTex34;
	public Rect lockR34;
	public GUIStyle ZL5Tex;
	public Rect ZL5R;
	public Texture2D lockTex35;
	public Rect lockR35;
	public GUIStyle ZL6Tex;
	public Rect ZL6R;
	public Texture2D lockTex36;
	public Rect lockR36;
	
	// stag
	public GUIStyle SL1Tex;
	public Rect SL1R;
	public GUIStyle SL2Tex;
	public Rect SL2R;
	public Texture2D lockTex42;
	public Rect lockR42;
	public GUIStyle SL3Tex;
	public Rect SL3R;
	public Texture2D lockTex43;
	public Rect lockR43;
	public GUIStyle SL4Tex;
	public Rect SL4R;
	public Texture2D lockTex44;
	public Rect lockR44;
	public GUIStyle SL5Tex;
	public Rect SL5R;
	public Texture2D lockTex45;
	public Rect lockR45;
	public GUIStyle SL6Tex;
	public Rect SL6R;
	public Texture2D lockTex46;
	public Rect lockR46;
	
	// sheep
	public GUIStyle HL1Tex;
	public Rect HL1R;
	public GUIStyle HL2Tex;
	public Rect HL2R;
	public Texture2D lockTex52;
	public Rect lockR52;
	public GUIStyle HL3Tex;
	public Rect HL3R;
	public Texture2D lockTex53;
	public Rect lockR53;
	public GUIStyle HL4Tex;
	public Rect HL4R;
	public Texture2D lockTex54;
	public Rect lockR54;
	public GUIStyle HL5Tex;
	public Rect HL5R;
	public Texture2D lockTex55;
	public Rect lockR55;
	public GUIStyle HL6Tex;
	public Rect HL6R;
	public Texture2D lockTex56;
	public Rect lockR56;

	public Texture2D lockTex;
	public Rect lockR;

	/// <summary>
	/// False shows the animal picker and true shows the level grid; the hunt button sets it and the
	/// back button clears it.
	/// </summary>
	public bool slect_Level;

	/// <summary>
	/// Toggled by Escape in Update; while true, OnGUI draws only the quit dialog and pauses time.
	/// </summary>
	public bool isEscapeClickd;
	public Texture2D BackGroundTex;
	public Rect BackGroundR;
	public Texture BackGround;
	public GUIStyle yesTex;
	public Rect yesR;
	public GUIStyle noTex;
	public Rect noR;

	/// <summary>
	/// Played once by the picker when its animal becomes selected, and only if "SoundOn" is "True".
	/// </summary>
	public AudioClip GoatSound;
	public AudioClip PigSound;
	public AudioClip ZebraSound;
	public AudioClip StagSound;
	public AudioClip SheepSound;
	public AudioClip music;



	// Use this for initialization
	void Start () {


		// FindGameObjectWithTag returns only active objects, so each tag must be on an active
		// object when the scene loads, or the SetActive calls below fail on null.
		goat = GameObject.FindGameObjectWithTag("G");
		pig = GameObject.FindGameObjectWithTag("P");
		zebra = GameObject.FindGameObjectWithTag("Z");
		stag = GameObject.FindGameObjectWithTag("S");
		sheep = GameObject.FindGameObjectWithTag("SH");

		// Begins on the goat in the picker, with no dialog open.
		animalNum =1;
		slect_Level = false;
		isEscapeClickd = false;

		//condition for key activation
		{
			// this function assigns which model is active when the game starts.



			Select_Animal = true;
			// All five are active until the first OnGUI pass, so the first Update runs every chase
			// branch in turn.
			goat.SetActive(true);
			pig.SetActive(true);
			zebra.SetActive(true);
			stag.SetActive(true);
			sheep.SetActive(true);
			

			// this given function initializes the condition variables so that later we can effect the animations as they should be.
			isGoatSelected = true;
			isPigelected = true;
			isZebraSelected = true;
			isStagSelected = true;
			isSheepSelected = true;

			// MoveTowards steps by Time.deltaTime * speed, so 1 means one unit per second.
			speed = 1f; // animal moves at a slow pace in the menu
		}//end condition for key activation

		// The AudioSource is switched only for the exact strings "True" and "False"; any other
		// stored value leaves the component as it is.
		if (PlayerPrefs.GetString("MusicOn") == "True") {
			GetComponent<AudioSource>().enabled = true;
		}
		if (PlayerPrefs.GetString("MusicOn") == "False") {
			GetComponent<AudioSource>().enabled = false;
		}
		// 0 never matches animalNum, so the first OnGUI pass plays the goat sound when sound is
		// on.
		ab =0;
	}
	//end: function start

	void Update () {
		// GetKeyDown fires once per press, so each press opens or closes the dialog.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			isEscapeClickd = !isEscapeClickd;
		}
		// We check
		// whether the goat is active or not.
		// if the goat is active,
		if (goat.gameObject.activeInHierarchy)
		{
			// Turns a fraction Time.deltaTime * 2 of the way toward facing the animal each frame,
			// which is about 0.033 at 60 fps. Only the animal the picker left active is chased.
			Quaternion rotate = Quaternion.LookRotation((goat.transform.position - transform.position).normalized);
			transform.rotation = Quaternion.Lerp (transform.rotation, rotate, Time.deltaTime * 2);
			float Getdistance = Vector3.Distance(goat.transform.position, transform.position);
			// Stops approaching within 4 units, so the object halts short of the animal instead of
			// reaching it.
			if(Getdistance > 4)
			{
				transform.position = Vector3.MoveTowards (transform.position, goat.transform.position, Time.deltaTime * speed);
			}
		}//end if else loop goat animal.

		//--------------pig animation ------------

		if (pig.gameObject.activeInHierarchy)
		{
			Quaternion rotate = Quaternion.LookRotation((pig.transform.position - transform.position).normalized);
			transform.rotation = Quaternion.Lerp (transform.rotation, rotate, Time.deltaTime * 2);
			float Getdistance = Vector3.Distance(pig.transform.position, transform.position);
			if(Getdistance > 4)
			{
				transform.position = Vector3.MoveTowards (transform.position, pig.transform.position, Time.deltaTime * speed);
			}
		}

		//------------zebra animaition---------------------
		{
			// if zebra is activated, then we do this.
			if (zebra.gameObject.activeInHierarchy)
			{
				Quaternion rotate = Quaternion.LookRotation((zebra.transform.position - transform.position).normalized);
				transform.rotation = Quaternion.Lerp (transform.rotation, rotate, Time.deltaTime * 2);
				float Getdistance = Vector3.Distance(zebra.transform.position, transform.position);
				// The zebra uses a stop distance of 8 instead of 4.
				if(Getdistance > 8)
				{
					transform.position = Vector3.MoveTowards (transform.position, zebra.transform.position, Time.deltaTime * speed);
				}
			}
		}
		//------------stag animaition---------------------

		if (stag.gameObject.activeInHierarchy)
		{
			Quaternion rotate = Quaternion.LookRotation((stag.transform.position - transform.position).normalized);
			transform.rotation = Quaternion.Lerp (transform.rotation, rotate, Time.deltaTime * 2);
			float Getdistance = Vector3.Distance(stag.transform.position, transform.position);
			if(Getdistance > 4)
			{
				transform.position = Vector3.MoveTowards (transform.position, stag.transform.position, Time.deltaTime * speed);
			}
		}

		//------------sheep animaition---------------------

		if (sheep.gameObject.activeInHierarchy)
		{
			Quaternion rotate = Quaternion.LookRotation((sheep.transform.position - transform.position).normalized);
			transform.rotation = Quaternion.Lerp (transform.rotation, rotate, Time.deltaTime * 2);
			float Getdistance = Vector3.Distance(sheep.transform.position, transform.position);
			if(Getdistance > 4)
			{
				transform.position = Vector3.MoveTowards (transform.position, sheep.transform.position, Time.deltaTime * speed);
			}
		}

	}//end function update

	void OnGUI(){
		// scale the interface bt screen x and scren match.
		float xScale = Screen.width / native_width;
		float yScale = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(xScale, yScale, 1)); 

		// Animal picker, shown while no level grid and no dialog are open.
		if (!slect_Level && !isEscapeClickd) {
			// Restores normal time after the dialog has set it to 0.
			Time.timeScale =1;
			GUI.Button(seltitleR,"",seltitleText);

			// Next is drawn only below 5 and prev only above 1, which keeps animalNum between 1
			// and 5.
			if(animalNum < 5){if (GUI.Button(nextR,"",nextText)){
					animalNum ++;
				}
			}

			if (animalNum > 1){if (GUI.Button(prevR,"",prevText)){
					animalNum --;
				}
			}
			
			if (GUI.Button(menuR,"",menuTex)){
				Application.LoadLevel("Menu");// menu
				}
			// Switches to the level grid on the next OnGUI pass. The grid picks its animal from
			// the "Enemy" value written below.
			if (GUI.Button(huntR,"",huntTex)){
				slect_Level =true;
			}

			if(animalNum == 1){
				// OnGUI can run several times per frame, but ab is set on the first pass. For
				// example, a change from 1 to 2 plays PigSound once, and every later pass sees ab
				// == 2 and stays silent.
				if(PlayerPrefs.GetString("SoundOn")=="True" && ab != animalNum){
					GetComponent<AudioSource>().PlayOneShot(GoatSound,1f);
				}
				goat.SetActive(true);
				pig.SetActive(false);
				zebra.SetActive(false);
				stag.SetActive(false);
				sheep.SetActive(false);
				// Stored so the level grid and the loaded level know which animal was chosen.
				PlayerPrefs.SetInt ("Enemy",1);

			}
			if(animalNum == 2){
				if(PlayerPrefs.GetString("SoundOn")=="True" && ab != animalNum){
					GetComponent<AudioSource>().PlayOneShot(PigSound,1f);
				}
				goat.SetActive(false);
				pig.SetActive(true);
				zebra.SetActive(false);
				stag.SetActive(false);
				sheep.SetActive(false);
				PlayerPrefs.SetInt ("Enemy",2);
			}
			if(animalNum == 3){
				if(PlayerPrefs.GetString("SoundOn")=="True" && ab != animalNum){
					GetComponent<AudioSource>().PlayOneShot(ZebraSound,1f);
				}
				goat.SetActive(false);
				pig.SetActive(false);
				zebra.SetActive(true);
				stag.SetActive(false);
				sheep.SetActive(false);
				PlayerPrefs.SetInt ("Enemy",3);
			}
			if(animalNum == 4){
				if(PlayerPrefs.GetString("SoundOn")=="True" && ab != animalNum){
					GetComponent<AudioSource>().PlayOneShot(StagSound,1f);
				}
				goat.SetActive(false);
				pig.SetActive(false);
				zebra.SetActive(false);
				stag.SetActive(true);
				sheep.SetActive(false);
				PlayerPrefs.SetInt ("Enemy",4);
			}
			if(animalNum == 5){
				if(PlayerPrefs.GetString("SoundOn")=="True" && ab != animalNum){
					GetComponent<AudioSource>().PlayOneShot(SheepSound,1f);
				}
				goat.SetActive(false);
				pig.SetActive(false);
				zebra.SetActive(false);
				stag.SetActive(false);
				sheep.SetActive(true);
				PlayerPrefs.SetInt ("Enemy",5);
			}
			// Recorded after the sound check so the next pass treats this animal as already
			// announced.
			ab = animalNum;
		}//end if loop to diplay.

		// Level grid for the animal stored in "Enemy".
		if (slect_Level && !isEscapeClickd) {
			// Turns sound back on here, after the quit dialog turned it off.
			PlayerPrefs.SetString("SoundOn","True");
			Time.timeScale =1;
			// Only the group matching "Enemy" is drawn; each group has its own background, unlock
			// keys and lock textures.
			if(PlayerPrefs.GetInt("Enemy")==1){
				GUI.DrawTexture(mainBg1R,mainBg1Tex);
				if (GUI.Button(backR,"",BackTex)){
					slect_Level = false;
				}
				// Level 1 has no unlock key and is always clickable. Each level button writes
				// "Enemy" again and loads a scene named by its number.
				if (GUI.Button(GL1R,"",GL1Tex)){
					PlayerPrefs.SetInt ("Enemy",animalNum);
					Application.LoadLevel("1");
				}
				// GetInt returns 0 for a missing key, so a level stays locked until its key is set
				// to exactly 1.
				if(PlayerPrefs.GetInt("GL2")==1){
					if (GUI.Button(GL2R,"",GL2Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("2");
					}
				}else{
					GUI.DrawTexture(lockR2,lockTex2);
				}
				if(PlayerPrefs.GetInt("GL3")==1){
					if (GUI.Button(GL3R,"",GL3Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("3");
					}
				}else{
					GUI.DrawTexture(lockR3,lockTex3);
				}
				if(PlayerPrefs.GetInt("GL4")==1){
					if (GUI.Button(GL4R,"",GL4Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("4");
					}
				}else{
					GUI.DrawTexture(lockR4,lockTex4);
				}
				if(PlayerPrefs.GetInt("GL5")==1){
					if (GUI.Button(GL5R,"",GL5Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("5");
					}
				}else{
					GUI.DrawTexture(lockR5,lockTex5);
				}
				if(PlayerPrefs.GetInt("GL6")==1){
					if (GUI.Button(GL6R,"",GL6Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("6");
					}
				}else{
					GUI.DrawTexture(lockR6,lockTex6);
				}
			}//end grasslands
			
			// Pig levels use the same layout, with the PL keys and the lockR2x rects. The scene
			// names are shared, so only "Enemy" tells the loaded level which animal it is.
			if(PlayerPrefs.GetInt("Enemy")==2){
				GUI.DrawTexture(mainBg2R,mainBg2Tex);
				if (GUI.Button(backR,"",BackTex)){
					slect_Level = false;
				}
				if (GUI.Button(PL1R,"",PL1Tex)){
					PlayerPrefs.SetInt ("Enemy",animalNum);
					Application.LoadLevel("1");
				}
				if(PlayerPrefs.GetInt("PL2")==1){
					if (GUI.Button(PL2R,"",PL2Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("2");
					}
				}else{
					GUI.DrawTexture(lockR22,lockTex22);
				}
				if(PlayerPrefs.GetInt("PL3")==1){
					if (GUI.Button(PL3R,"",PL3Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("3");
					}
				}else{
					GUI.DrawTexture(lockR23,lockTex23);
				}
				if(PlayerPrefs.GetInt("PL4")==1){
					if (GUI.Button(PL4R,"",PL4Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("4");
					}
				}else{
					GUI.DrawTexture(lockR24,lockTex24);
				}
				if(PlayerPrefs.GetInt("PL5")==1){
					if (GUI.Button(PL5R,"",PL5Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("5");
					}
				}else{
					GUI.DrawTexture(lockR25,lockTex25);
				}
				if(PlayerPrefs.GetInt("PL6")==1){
					if (GUI.Button(PL6R,"",PL6Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("6");
					}
				}else{
					GUI.DrawTexture(lockR26,lockTex26);
				}
			}//end pig
			
			if(PlayerPrefs.GetInt("Enemy")==3){
				GUI.DrawTexture(mainBg3R,mainBg3Tex);
				if (GUI.Button(backR,"",BackTex)){
					slect_Level = false;
				}
				if (GUI.Button(ZL1R,"",ZL1Tex)){
					PlayerPrefs.SetInt ("Enemy",animalNum);
					Application.LoadLevel("1");
				}
				if(PlayerPrefs.GetInt("ZL2")==1){
					if (GUI.Button(ZL2R,"",ZL2Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("2");
					}
				}else{
					GUI.DrawTexture(lockR32,lockTex32);
				}
				if(PlayerPrefs.GetInt("ZL3")==1){
					if (GUI.Button(ZL3R,"",ZL3Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("3");
					}
				}else{
					GUI.DrawTexture(lockR33,lockTex33);
				}
				if(PlayerPrefs.GetInt("ZL4")==1){
					if (GUI.Button(ZL4R,"",ZL4Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("4");
					}
				}else{
					GUI.DrawTexture(lockR34,lockTex34);
				}
				if(PlayerPrefs.GetInt("ZL5")==1){
					if (GUI.Button(ZL5R,"",ZL5Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("5");
					}
				}else{
					GUI.DrawTexture(lockR35,lockTex35);
				}
				if(PlayerPrefs.GetInt("ZL6")==1){
					if (GUI.Button(ZL6R,"",ZL6Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("6");
					}
				}else{
					GUI.DrawTexture(lockR36,lockTex36);
				}
				
			}//end zebra
			
			if(PlayerPrefs.GetInt("Enemy")==4){
				GUI.DrawTexture(mainBg4R,mainBg4Tex);
				if (GUI.Button(backR,"",BackTex)){
					slect_Level = false;
				}
				if (GUI.Button(SL1R,"",SL1Tex)){
					PlayerPrefs.SetInt ("Enemy",animalNum);
					Application.LoadLevel("1");
				}
				if(PlayerPrefs.GetInt("SL2")==1){
					if (GUI.Button(SL2R,"",SL2Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("2");
					}
				}else{
					GUI.DrawTexture(lockR42,lockTex42);
				}
				if(PlayerPrefs.GetInt("SL3")==1){
					if (GUI.Button(SL3R,"",SL3Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("3");
					}
				}else{
					GUI.DrawTexture(lockR43,lockTex43);
				}
				if(PlayerPrefs.GetInt("SL4")==1){
					if (GUI.Button(SL4R,"",SL4Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("4");
					}
				}else{
					GUI.DrawTexture(lockR44,lockTex44);
				}
				if(PlayerPrefs.GetInt("SL5")==1){
					if (GUI.Button(SL5R,"",SL5Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("5");
					}
				}else{
					GUI.DrawTexture(lockR45,lockTex45);
				}
				if(PlayerPrefs.GetInt("SL6")==1){
					if (GUI.Button(SL6R,"",SL6Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("6");
					}
				}else{
					GUI.DrawTexture(lockR46,lockTex46);
				}
				
			}//end stag
			
			if(PlayerPrefs.GetInt("Enemy")==5){
				GUI.DrawTexture(mainBg5R,mainBg5Tex);
				if (GUI.Button(backR,"",BackTex)){
					slect_Level = false;
				}
				if (GUI.Button(HL1R,"",HL1Tex)){
					PlayerPrefs.SetInt ("Enemy",animalNum);
					Application.LoadLevel("1");
				}
				if(PlayerPrefs.GetInt("HL2")==1){
					if (GUI.Button(HL2R,"",HL2Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("2");
					}
				}else{
					GUI.DrawTexture(lockR52,lockTex52);
				}
				if(PlayerPrefs.GetInt("HL3")==1){
					if (GUI.Button(HL3R,"",HL3Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("3");
					}
				}else{
					GUI.DrawTexture(lockR53,lockTex53);
				}
				if(PlayerPrefs.GetInt("HL4")==1){
					if (GUI.Button(HL4R,"",HL4Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("4");
					}
				}else{
					GUI.DrawTexture(lockR54,lockTex54);
				}
				if(PlayerPrefs.GetInt("HL5")==1){
					if (GUI.Button(HL5R,"",HL5Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("5");
					}
				}else{
					GUI.DrawTexture(lockR55,lockTex55);
				}
				if(PlayerPrefs.GetInt("HL6")==1){
					if (GUI.Button(HL6R,"",HL6Tex)){
						PlayerPrefs.SetInt ("Enemy",animalNum);
						Application.LoadLevel("6");
					}
				}else{
					GUI.DrawTexture(lockR56,lockTex56);
				}
				
			}// end sheep

		}//end if loop level or terrain select.

		else if(isEscapeClickd){
			// The quit dialog turns sound off; it is turned back on when the level grid is shown
			// again.
			PlayerPrefs.SetString("SoundOn","False");
			// Pauses time-scaled motion, including Update's chasing, while the dialog is open.
			Time.timeScale =0;
			GUI.skin = LevlSkin;
			GUI.DrawTexture(BackGroundR,BackGroundTex);

			if(GUI.Button(yesR,"",yesTex)){
				Application.Quit();
			}
			if(GUI.Button(noR,"",noTex)){
				// Reloads the current scene, so Start runs again and the picker returns to the
				// goat. The flag is also cleared for the rest of this pass.
				Application.LoadLevel(Application.loadedLevel);
				isEscapeClickd = false;
			}
		}
	}//end function gui

}//end class.
