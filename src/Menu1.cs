using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu1 : MonoBehaviour{



	private float SW,SH;
	private bool soundSetting;

public Texture GameTitle;

public Texture musicOnText;
public Texture musicOffText;

	public Texture texSoundOn;
	public Texture texSoundOff;
	public Texture texNo;
	public Texture texYes;
	[System.NonSerialized]
	public static bool isQuit;
	private bool istexTryMe;
public Texture texQuit;
public Texture BG;
public Texture Name;

public Texture helpImg;
public bool helpButton;

public AudioClip buttonClick; 

public Texture soundPop;

public GUISkin mySkin;
public GameObject textur;
 
public bool closeDialog;
private Rect rectTryMe;
public bool settingNew;
public Texture soundDialogue;
public Texture closebuttondialog;
public Texture closeBtn;

public Texture Setting_Btn;

	public Menu1 (){istexTryMe = true;

		closeDialog = true;
	}


	


	/// <summary>
	/// Any MusicOn or SoundOn value other than "False", including a missing key, becomes "True", so
	/// the first run starts with audio on. timeScale is reset in case an earlier scene changed it.
	/// </summary>
	public void Start(){
		// Screen size is captured here for SW/SH (Screen may not be read in a constructor). Some
		// buttons use these values, while others read Screen on every call.
		SW = Screen.width; SH = Screen.height;
		rectTryMe  = new Rect(0,Screen.height - Screen.height*0.256f,
			Screen.height*0.256f,Screen.height*0.256f);

		//initializing
		Time.timeScale = 1;

		//for sounds
		if(PlayerPrefs.GetString("MusicOn") == "False"){

			//off at initial point
			PlayerPrefs.SetString("MusicOn" ,"False");
			//for storing preferences to the device memory
			PlayerPrefs.Save();
		}
		else{
			//on at initial point
			PlayerPrefs.SetString("MusicOn" ,"True");
			//for storing preferences to the device memory
			PlayerPrefs.Save();
		}

		//for sounds
		if(PlayerPrefs.GetString("SoundOn") == "False"){
			//off the variable
			PlayerPrefs.SetString("SoundOn" ,"False");
			//for storing preferences to the device memory
			PlayerPrefs.Save();
		}
		else{
			//on the variable
			PlayerPrefs.SetString("SoundOn" ,"True");
			//for storing preferences to the device memory
			PlayerPrefs.Save();
		}

		LoadMyResources();
		
	}
	
	
	public void Update()
	{
		// Escape also fires for the Android back key.
		if (Input.GetKeyDown(KeyCode.Escape)) 
                {
                      isQuit = !isQuit;
				}
		
		// Only MusicOn drives the global listener volume; this script only stores SoundOn.
		if(PlayerPrefs.GetString("MusicOn")=="True"){
			AudioListener.volume = 1;
		}

		if(PlayerPrefs.GetString("MusicOn")=="False"){
			AudioListener.volume = 0;
		}

		
		
		
	
	}
	
	
	public void OnGUI()
	{

		GUI.skin = mySkin;


		if (isQuit == false)
		{


			// The settings button stays drawn while the settings panel is open.
			if(GUI.Button(new Rect(Screen.width/1.1f ,Screen.height/20,
			                       Screen.width/10,Screen.height/7) ,Setting_Btn,mySkin.customStyles[0])){
				settingNew = true;

			}

			if(settingNew){


				// Each button shows the current state. A click flips and saves the value, and the
				// other texture appears on the next OnGUI pass.
				GUI.DrawTexture(new Rect(Screen.width/3.6f,Screen.height/4,Screen.width/2,Screen.height/2),soundDialogue);
				//setting
			

				//music
				if(PlayerPrefs.GetString("MusicOn") == "True")
				{	
					if(GUI.Button(new Rect(Screen.width/1.7f,Screen.height/2,Screen.width/6,Screen.height/6),musicOnText , mySkin.customStyles[0]))
					{
						//off the variable
						PlayerPrefs.SetString("MusicOn" ,"False");
						//for storing preferences to the device memory
						PlayerPrefs.Save();
					}
				}
				else
				{
					if(GUI.Button(new Rect(Screen.width/1.7f,Screen.height/2,Screen.width/6,Screen.height/6),musicOffText , mySkin.customStyles[0]))
					{
						//on the variable
						PlayerPrefs.SetString("MusicOn" ,"True");
						//for storing preferences to the device memory
						PlayerPrefs.Save();
					}
				}


				//sound
				if(PlayerPrefs.GetString("SoundOn") == "True")
				{	
					if(GUI.Button(new Rect(Screen.width/3,Screen.height/2,Screen.width/6,Screen.height/6),texSoundOn , mySkin.customStyles[0]))
					{
						//off the variable
						PlayerPrefs.SetString("SoundOn" ,"False");
						//for storing preferences to the device memory
						PlayerPrefs.Save();
					}
				}
				else
				{
					if(GUI.Button(new Rect(Screen.width/3,Screen.height/2,Screen.width/6,Screen.height/6),texSoundOff , mySkin.customStyles[0]))
					{
						//on the variable
						PlayerPrefs.SetString("SoundOn" ,"True");
						//for storing preferences to the device memory
						PlayerPrefs.Save();
					}
				}
				
				
			
				
				// The close button uses the sizes taken at Start, while the panel above reads
				// Screen on each call.
				if(GUI.Button(new Rect(SW*0.72f,SH*0.23f,SW*0.04f,SH*0.13f),closeBtn,mySkin.customStyles[0])){
					settingNew = false;
				}


			}

			//background
			else{

				
				//Display
				GUI.DrawTexture(new Rect(SW*0.3f,SH*0.25f,SW*0.5f,SH*0.4f), Name);
				GUI.DrawTexture(new Rect(SW*0,SH*0,SW*0.28f,SH*1), BG);
				
				
				// A button with an empty label draws only its style's background.
				if(GUI.Button(new Rect(SW*0.02f,SH*0.15f,
				                       SW*0.28f,SH*0.17f),string.Empty,mySkin.customStyles[1]))
				{


					// Starts the activity spinner before loading scene 1.
					StartCoroutine( Load( ) );	
					Application.LoadLevel(1);

				}
				
				

				// Opens an external share page in the device browser.
				if(	GUI.Button(new Rect(SW*0.02f,SH*0.52f,
				              	SW*0.28f,SH*0.17f),string.Empty,mySkin.customStyles[3])){
					Application.OpenURL("http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.briletor.jungleanimalhunting");
			}


			}
		}

		else
		//quit dialog
		{
			//Display
			GUI.DrawTexture(new Rect(SW*0.2f,SH*0.2f,
			                         SW*0.6f,SH*0.6f),texQuit);
			
			//alert box Buttons
			if (GUI.Button(new Rect(SW*0.29f,SH*0.618f,
			                        SW*0.15f,SH*0.07f), texNo,mySkin.customStyles[0])) 
			{
				
				// texNo quits the app and texYes closes the dialog. Application.Quit has no effect
				// in the editor.
				Application.Quit();
			}
			
			if (GUI.Button(new Rect(SW*0.68f,SH*0.78f,
			                        SW*0.11f,SH*0.07f), texYes,mySkin.customStyles[0])) 
			{
				isQuit = false;
			}
			print("Yes button clicked");
		}
		
		
		
	
	}
	
	
	public void LoadMyResources()
	{
		
	}

	/// <summary>
	/// Shows the large spinner style on Android. The zero wait lets the coroutine finish on the
	/// next frame.
	/// </summary>
	public  IEnumerator Load( ){

		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();

		yield return new WaitForSeconds( 0 );
	}
		
		
		
	

}
