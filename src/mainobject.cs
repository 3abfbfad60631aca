/*
 * Runs a three-screen level chooser in which currentScreen decides which level camera and mission
 * label are active and which buttons OnGUI draws. Up and down buttons step between screens,
 * swapping cameras and labels as they go. Each screen's play button loads the scene with that
 * screen's number, and screens 2 and 3 show it only once the saved LevelsCleared value is high
 * enough. Start has to run before OnGUI, since it records the screen size, loads the button
 * textures and sets up the stored progress.
 */
using UnityEngine;

[System.Serializable]
public class mainobject : MonoBehaviour {
	public GameObject LevelOneCamera;
	public GameObject LevelTwoCamera;
	public GameObject LevelThreeCamera;
	public GUISkin mySkin;
	/// <summary>
	/// Screen size is read once at Start (Screen may not be read in a constructor), so the layout
	/// does not follow later resolution changes.
	/// </summary>
	private float SW,SH;

public Texture Upbutton;
public Texture Playbutton;
public Texture Downbutton;
public GameObject CameraObject;
public bool CameraFlag;
/// <summary>
/// Holds 1, 2 or 3; the switch in OnGUI draws nothing for any other value.
/// </summary>
public int currentScreen;
public GameObject Name_Mission1;
public GameObject Name_Mission2;
public GameObject Name_Mission3;

	public void Start () {
		SW = Screen.width; SH = Screen.height;
		CameraFlag = false;
		Name_Mission1.SetActive(false);
		Name_Mission2.SetActive(false);
		Name_Mission3.SetActive(false);
		
		CameraObject.SetActive(false);
		// Loaded from Resources, replacing anything assigned to these fields in the inspector.
		Upbutton = (Texture) Resources.Load("upbutton",typeof(Texture));
		Playbutton = (Texture) Resources.Load("latest-button",typeof(Texture));
		Downbutton = (Texture) Resources.Load("downbutton",typeof(Texture));
		//scaling skin text
		
		mySkin.customStyles[0].fontSize = (int)(SH*0.032f);
		// Sizes are truncated to int: at a height of 1080 px, style 0 gets 34 and style 1 gets 56.
		mySkin.customStyles[1].fontSize = (int)(SH*0.052f);
		mySkin.customStyles[2].fontSize = (int)(SW*0.02f);
		
		
		// On first run progress starts at 1, so screen 2's play button is visible immediately
		// while screen 3's needs 2.
		if(!PlayerPrefs.HasKey("LevelsCleared"))
		{
			PlayerPrefs.SetInt("LevelsCleared",1);
			//for storing preferences to the device memory
			PlayerPrefs.Save();
		}
		
// Starts on screen 1 with only the first level camera active.
LevelOneCamera.SetActive(true);
	LevelTwoCamera.SetActive(false);
	LevelThreeCamera.SetActive(false);
currentScreen = 1;
	}
	
	public void Update () {
	
	}
	
	public void OnGUI () {
	GUI.skin = mySkin;
	
	
	
// Logs the stored progress on every OnGUI call, which can happen several times per frame.
Debug.Log(PlayerPrefs.GetInt("LevelsCleared"));
	
		switch(currentScreen){
		case 1:
			
			
			
		// Width and height both come from SH, so buttons keep their shape at any aspect ratio,
		// while positions follow SW.
		if(GUI.Button(new Rect(SW*0.33f,SH*0.4f,SH* 0.15f,SH* 0.196f), Upbutton,mySkin.customStyles[0])){
			
			Name_Mission1.SetActive(false);
		Name_Mission2.SetActive(true);
		Name_Mission3.SetActive(false);
		
		LevelOneCamera.SetActive(false);
	LevelTwoCamera.SetActive(true);
	LevelThreeCamera.SetActive(false);
	currentScreen = 2;
		}
// Screen 1 has no progress check, so its play button is always drawn and loads scene 1.
if(GUI.Button(new Rect(SW*0.5f,SH*0.6f,SH* 0.4f,SH* 0.6f), Playbutton,mySkin.customStyles[1])){
		Application.LoadLevel(1);
}	  	
		break;
		case 2:
		if(GUI.Button(new Rect(SW*0.33f,SH*0.4f,SH* 0.15f,SH* 0.196f), Upbutton,mySkin.customStyles[0])){
			Name_Mission1.SetActive(false);
			Name_Mission2.SetActive(false);
			Name_Mission3.SetActive(true);
			LevelOneCamera.SetActive(false);
	LevelTwoCamera.SetActive(false);
	LevelThreeCamera.SetActive(true);
			currentScreen = 3;
		}
		
		// Going down to screen 1 turns off only the mission 2 label and leaves the other labels as
		// they are.
		if(GUI.Button(new Rect(SW*0.6f,SH*0.9f,SH* 0.15f,SH* 0.196f), Downbutton,mySkin.customStyles[0])){
		
		Name_Mission2.SetActive(false);
		LevelOneCamera.SetActive(true);
	LevelTwoCamera.SetActive(false);
	LevelThreeCamera.SetActive(false);
			currentScreen = 1;
		
		}
			
			// Drawn once LevelsCleared is at least 1.
			if(PlayerPrefs.GetInt("LevelsCleared") >= 1 ){
				if(GUI.Button(new Rect(SW*0.5f,SH*0.6f,SH* 0.4f,SH* 0.6f), Playbutton,mySkin.customStyles[1])){
					Application.LoadLevel(2);
				}
			
			}
		
		break;
		case 3:
		
		
		// Unlike the other screens, screen 3 forces its camera state again on every OnGUI call.
		LevelOneCamera.SetActive(false);
	LevelTwoCamera.SetActive(false);
	LevelThreeCamera.SetActive(true);
		
		if(GUI.Button(new Rect(SW*0.6f,SH*0.9f,SH* 0.15f,SH* 0.196f), Downbutton,mySkin.customStyles[0])){
			
			Name_Mission1.SetActive(false);
		Name_Mission2.SetActive(true);
		Name_Mission3.SetActive(false);
		
		LevelOneCamera.SetActive(false);
	LevelTwoCamera.SetActive(true);
	LevelThreeCamera.SetActive(false);
		currentScreen = 2;
		
		
		}
			// Drawn once LevelsCleared is at least 2, and uses style 2 instead of style 1.
			if(PlayerPrefs.GetInt("LevelsCleared") >= 2 ){
				// Loads scene 3, matching the screen number just as screens 1 and 2 load scenes 1
				// and 2.
				if(GUI.Button(new Rect(SW*0.5f,SH*0.6f,SH* 0.4f,SH* 0.6f), Playbutton,mySkin.customStyles[2])){
					Application.LoadLevel(3);
				}
		}
		break;
		
		}
}
	



		
				
}
