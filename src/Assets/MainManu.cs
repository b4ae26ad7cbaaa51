/*
 * Runs a main menu whose options are drawn at a 1280x800 layout and scaled to the real screen.
 * Start seeds the "SoundOn" and "MusicOn" preferences. Update applies "MusicOn" to the audio every
 * frame. OnGUI draws either the title menu or, when isEscapeClicked is set, a yes/no confirmation.
 * The menu's music button only rewrites the preference, and Update makes the change audible on a
 * later frame.
 */
using UnityEngine;

public class MainManu : MonoBehaviour
{
    public Texture2D titleText;
    public Rect titleR;
    public GUIStyle playStyle;
    public Rect playR;
    public GUIStyle soundOnStyle;
    public Rect soundOnR;
    public GUIStyle soundOffStyle;
    public Rect soundOffR;
    public GUIStyle musicOnStyle;
    public Rect musicOnR;
    public GUIStyle musicOffStyle;
    public Rect musicOffR;
    public GUIStyle helpStyle;
    public Rect helpR;
    public Texture2D helppanelText;
    public Rect helppanelR;
    public GUIStyle helpBackStyle;
    public Rect helpBackR;
   

    private bool togAdd;
  
    public GUIStyle YesStyel;
    public Rect yesR;
    public GUIStyle noStyle;
    public Rect noR;
    private float native_height = 800;
    private float native_width =1280;
    public bool isEscapeClicked;
    public bool ishelp;

    // Use this for initialization
    void Start()
    {
        isEscapeClicked = false;
        ishelp = false;
        // Seeding matters because the menu compares against exact strings. If "MusicOn" held
        // anything other than "True" or "False", Update would leave the audio untouched and OnGUI
        // would draw no music button.
        if (!PlayerPrefs.HasKey("SoundOn"))
        {
            PlayerPrefs.SetString("SoundOn", "True");
        }
        if (!PlayerPrefs.HasKey("MusicOn"))
        {
            PlayerPrefs.SetString("MusicOn", "True");
        }
     
        
    }
   
    // Update is called once per frame
    void Update()
    {
       
               
        // Setting AudioListener.volume also mutes every other source in the scene, not just this
        // component's AudioSource.
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            GetComponent<AudioSource>().enabled = true;
            AudioListener.volume = 1;
        }
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            GetComponent<AudioSource>().enabled = false;
            AudioListener.volume = 0;
        }
    
       
        if (Input.GetKeyDown (KeyCode.Escape)) {
				// Escape is polled here in Update, not inside OnGUI, which can run several times
				// per frame.
				Constant.instance.exit ();
		}
    }
   

   
    void OnGUI()
    {
        // The division is in float because the native sizes are floats. At 1920x1080, rx is 1.5
        // and ry is 1.35, so a Rect at (100,100) draws at (150,135).
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1f));
      

        if (isEscapeClicked)
        {
            if (togAdd)
            {
                togAdd = false;
            }
            if(PlayerPrefs.GetString("MusicOn") == "True")
            {
                GetComponent<AudioSource>().enabled = false;
            }
            if (PlayerPrefs.GetString("MusicOn") == "False")
            {
                GetComponent<AudioSource>().enabled = false;
            }           
            // Time.timeScale is set to zero on every OnGUI call for as long as the confirmation is
            // shown.
            Time.timeScale = 0;
            if (GUI.Button(yesR, string.Empty, YesStyel))
            {

                Application.Quit();
            }


            if (GUI.Button(noR, string.Empty, noStyle))
            {
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    GetComponent<AudioSource>().enabled = true;
                }
                if (PlayerPrefs.GetString("MusicOn") == "False")
                {
                    GetComponent<AudioSource>().enabled = false;
                }
                // Reloading the scene makes a fresh instance, and its Start clears
                // isEscapeClicked, so the title menu returns.
                Application.LoadLevel(Application.loadedLevel);
               
            }
        }
        if(!isEscapeClicked)
        {
            GUI.DrawTexture(titleR, titleText);
            
            if (GUI.Button(playR, string.Empty, playStyle))
            {
                Application.LoadLevel("selection");
            }

            if (PlayerPrefs.GetString("MusicOn") == "True")
            {
                if (GUI.Button(musicOnR, string.Empty, musicOnStyle))
                {
                    // Save writes the change to disk immediately, so the choice survives a quit.
                    PlayerPrefs.SetString("MusicOn", "False"); 
                    PlayerPrefs.Save();
                }
            }
            else if (PlayerPrefs.GetString("MusicOn") == "False")
            {
                if (GUI.Button(musicOffR, string.Empty, musicOffStyle))
                {
                    PlayerPrefs.SetString("MusicOn", "True"); 
                    PlayerPrefs.Save();
                }
            }
          
        }
    }
    
}
