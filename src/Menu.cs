/*
 * Runs the game's main menu with Unity's immediate-mode GUI: a title screen, five level-select
 * pages, a settings page, a help overlay and a quit prompt. Only private bool flags, read on every
 * OnGUI call, decide which page is drawn, and buttons move between pages by flipping them. Start
 * caches the screen size, rewrites the MusicOn and SoundOn preferences to "True" or "False", and
 * loads textures from Resources. Update toggles the quit prompt on Escape and sets the global
 * volume from MusicOn. Level pages read levelNcleared preferences to unlock a level, then set
 * GameManager.score and load a scene by build index.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour {

	public bool ishelpButtonClick = false;
	public Texture missionBtn;
	public Texture play1;
	public Texture play2;
	public Texture level2unlock;
	public Texture level3unlock;
	public Texture level4unlock;
	public Texture level5unlock;
	public Texture level1texture;
	public Texture level2texture;
	public Texture level3texture;
	public Texture level4texture;
	public Texture level5texture;
	public Texture reddot;
	public Texture bluedot;
	public Texture lockedmessage;
	public Texture exittexture;
	public GameObject firsthelicamera;
	public GameObject secondhelicamera;
	public GameObject thirdhelicamera;
	public GameObject fourthhelicamera;
	public GameObject fifthhelicamera;
	public GameObject cameraswitchinglevel1;
	public GameObject cameraswitchinglevel2;
	public GameObject cameraswitchinglevel3;
	public GameObject cameraswitchinglevel4;
	public GameObject cameraswitchinglevel5;
	public Texture play3;
	public Texture Upbutton;
	public Texture Playbutton;
	public Texture Downbutton;
	public GameObject LevelOneCamera;
	public GameObject LevelTwoCamera;
	public GameObject LevelThreeCamera;
	public GameObject LevelfourCamera;
	public GameObject LevelfiveCamera;
	public Texture settingBtn;
	public Texture levelsscreen;
	public Texture settingtexture;
	public Texture helpBtn;
	public Texture helpText;
	public Texture startBtn;
	public Texture instructionBG;
	public Texture backText;
	public Texture musicOnText;
	public Texture musicOffText;
	public Texture texShare;
	public Texture texApp;
	public Texture texSoundOn;
	public Texture texSoundOff;
	public Texture texTitle;
	public Texture texBG;
	public Texture texQuit;
	public Texture texTryMe;
	public Texture layout;
	public AudioClip buttonClick;
	
	/// <summary>
	/// Static, so every Menu instance shares this flag and it keeps its value across scene loads.
	/// Update flips it on Escape, and the title screen then shows the exit prompt instead of its
	/// buttons.
	/// </summary>
	[System.NonSerialized]
	public static bool isQuit = false;
	public GUISkin mySkin;

	/// <summary>
	/// Screen width and height are cached once in Start, so this layout does not follow a later
	/// resize. Some draws in OnGUI read Screen.width and Screen.height directly instead.
	/// </summary>
	private float SW;
	private float SH;
	
	/// <summary>
	/// A square whose side is 25.6% of screen height, sitting in the bottom-left corner. At 720
	/// pixels high the side is 184.32 and y is 720 - 184.32 = 535.68.
	/// </summary>
	private Rect rectTryMe;
	private bool istexTryMe = true;
	
	public GameObject MenuAudio;
	public GameObject MainObject;

	/// <summary>
	/// Page flags. The title screen is drawn only while all seven are false. Each level-select page
	/// is one of play and next1 to next4; settingbol is the settings page.
	/// </summary>
	private bool play = false;
	private bool next1 = false;
	private bool next2 = false;
	private bool next3 = false;
	private bool next4 = false;
	private bool moreapps = false;
	private bool settingbol = false;
		
	public virtual void Start()
	{	
		// Screen may not be read in the constructor, so the sizes are cached here.
		SW = Screen.width;
		SH = Screen.height;
		
		// Both width and height come from Screen.height, so the rectangle stays square whatever
		// the aspect ratio.
		rectTryMe = new Rect(0, Screen.height-(Screen.height*0.256f), Screen.height*0.256f, Screen.height*0.256f);
		// Activates the level-one camera switcher and the first helicopter camera. Every arrow on
		// the level pages reactivates the same two objects, not a per-level pair.
		cameraswitchinglevel1.SetActive(true);
		firsthelicamera.SetActive(true);
		Upbutton = Resources.Load("upbutton",typeof(Texture)) as Texture;
		Playbutton = Resources.Load("play",typeof(Texture)) as Texture;
		Downbutton = Resources.Load("downbutton",typeof(Texture)) as Texture;
		// GetString returns an empty string for a key that was never set. So only an explicit
		// "False" survives, and any other value, including a first run, is stored as "True". After
		// this, OnGUI and Update only ever compare against those two strings.
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}
		
		// Same normalisation for SoundOn, which gates only the button click sound.
		if(PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		// Runs after the three button textures above, and overwrites most other texture fields,
		// including any assigned in the Inspector.
		LoadMyResources();
	}
	/// <summary>
	/// Forwards to LeadboltAd.loadDisplayAd; nothing in this class calls this method.
	/// </summary>
	public virtual void onModuleFailedEvent()
	{
		LeadboltAd.loadDisplayAd();
	}
	public virtual void loadDisplayAd()
	{
		
	}
	public virtual void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
			isQuit = !isQuit;
		// Start has normalised MusicOn, so exactly one of these two checks matches each frame.
		// AudioListener.volume is global, so "False" silences every sound, click effects included.
		if(PlayerPrefs.GetString("MusicOn") == "True")
			AudioListener.volume = 3;
		if(PlayerPrefs.GetString("MusicOn") == "False")
			AudioListener.volume = 0;
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		// The title screen appears only when no page flag is set. Inside it, the help overlay
		// takes priority over the quit prompt, which takes priority over the normal buttons.
		if(!play && !next1 && !next2 && !next3 && !next4 && !moreapps && !settingbol)
		{
			if(ishelpButtonClick == true)
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), helpText);
				// An invisible full-screen button, so a tap anywhere closes the help image.
				if( GUI.Button(new Rect(0, 0, Screen.width, Screen.height), "",mySkin.customStyles[0]))
					ishelpButtonClick = false;
			}	
			else
			{
				if(!isQuit)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),layout);
					GUI.Label (new Rect((SW * 0.12f),SH * 0.13f, SW * 0.3f, SH * 0.23f), "NAVY GUNSHIP PARATROOPER",mySkin.customStyles[28]);
					
					// Each button plays the click at volume scale 2 only when SoundOn is "True".
					// It then sets a flag that takes effect from the next page block onward.
					if( GUI.Button(new Rect(SW * 0.223f,SH * 0.28f,SW * 0.2f,SH * 0.1f),missionBtn,mySkin.customStyles[1]))
					{
						if(PlayerPrefs.GetString("SoundOn") == "True")
							audio.PlayOneShot(buttonClick,2);
						play = true;
					}
					
					if( GUI.Button(new Rect(SW * 0.1818f,SH * 0.385f,SW * 0.2f,SH * 0.1f),settingBtn,mySkin.customStyles[3]))
					{
						settingbol = true;
						if(PlayerPrefs.GetString("SoundOn") == "True")
							audio.PlayOneShot(buttonClick,2);
					}
					
					if( GUI.Button(new Rect(SW * 0.1429f,SH * 0.495f,SW * 0.2f,SH * 0.1f),texApp,mySkin.customStyles[2]))
					{
						if(PlayerPrefs.GetString("SoundOn") == "True")
							audio.PlayOneShot(buttonClick,2);
						// Opens the store page on every platform except the Windows editor.
						if(Application.platform != RuntimePlatform.WindowsEditor)
						Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
					}
					
					if( GUI.Button(new Rect(SW * 0.1035f,SH * 0.6f,SW * 0.2f,SH * 0.1f),helpBtn,mySkin.customStyles[4]))
					{
						if(PlayerPrefs.GetString("SoundOn") == "True")
							audio.PlayOneShot(buttonClick,2);
						ishelpButtonClick = true;
					}
				}
				else
				{	
					GUI.DrawTexture(new Rect(SW * 0,SH * 0, SW, SH),exittexture);
				    // Button widths here are fractions of SH, not SW, so the hit areas keep their
				    // shape relative to the screen height.
				    if( GUI.Button(new Rect(SW * 0.378f, SH * 0.329f, SH * 0.58f, SH * 0.13f), "",mySkin.customStyles[24]))
					{			
						Application.Quit();	
					}
					if( GUI.Button(new Rect(SW * 0.315f, SH * 0.49f, SH * 0.58f, SH * 0.13f), "",mySkin.customStyles[25]))
					{
						isQuit = false;				
					}	
			    }	
			}
			
		}
		// The page blocks are separate ifs, not else-ifs. A flag set in an earlier block therefore
		// makes a later block draw in the same OnGUI call, while a flag for an earlier block waits
		// until the next call.
		if(play)
		{
			GUI.DrawTexture(new Rect(0,0,SW,SH),levelsscreen);
			// Level one is always unlocked: this page has no cleared check and always shows its
			// play button.
			GUI.DrawTexture(new Rect(SW * 0.0355f,SH * 0.0365f, SW * 0.95f,SH * 0.13f),level1texture);
			// The five dots show which page is open. The red dot sits at the page's position: play
			// is first and next4 is fifth.
			GUI.DrawTexture(new Rect(SW * 0.1f,SH * 0.87f, SW * 0.03f,SH * 0.055f),reddot);
			GUI.DrawTexture(new Rect(SW * 0.135f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.17f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.205f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.24f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			// The top button clears this page's flag only, which leaves every flag false and
			// returns to the title screen. The other level pages behave the same way.
			if( GUI.Button(new Rect(SW * 0.422f, SH * 0.03f, SW * 0.18f, SH * 0.1f),"",mySkin.customStyles[14]))
			{
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2);
				play = false;
			}
			// At 1280x720 this play button lands at x = 539.52, y = 324, with width 720 * 0.239 =
			// 172.08 and height 108.
			if( GUI.Button(new Rect(SW * 0.4215f, SH * 0.45f, SH * 0.239f, SH * 0.15f),"",mySkin.customStyles[23]))
			{
				if(PlayerPrefs.GetString("SoundOn") == "True")	
				audio.PlayOneShot(buttonClick,2);
				// Loads the scene at build index 1. Level N is build index N.
				Application.LoadLevel(1);
			}
			// Moves to next1. Its block comes later in OnGUI, so that page is drawn in this same
			// call.
			if( GUI.Button(new Rect(SW * 0.9f, SH * 0.782f, SH * 0.13f, SH * 0.1f), "",mySkin.customStyles[21]))
			{
				cameraswitchinglevel1.SetActive(true);
				firsthelicamera.SetActive(true);
				next1 = true;
				play = false;
				next2 = false;
			}
		}

		if(next1)
		{
			GUI.DrawTexture(new Rect(0,0, SW, SH),levelsscreen);
			GUI.DrawTexture(new Rect(SW * 0.1f,SH * 0.87f, SW * 0.03f,SH * 0.055f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.135f,SH * 0.873f, SW * 0.025f,SH * 0.05f),reddot);
			GUI.DrawTexture(new Rect(SW * 0.17f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.205f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.24f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			// Level two unlocks when the key level1cleared holds "True". Otherwise the locked
			// header and the locked message are drawn and no play button exists.
			if(PlayerPrefs.GetString("level1cleared") == "True")
				GUI.DrawTexture(new Rect(SW * 0.0355f,SH * 0.0365f, SW * 0.95f,SH * 0.13f),level2unlock);
			else
				GUI.DrawTexture(new Rect(SW * 0.0355f,SH * 0.0365f, SW * 0.95f,SH * 0.13f),level2texture);
			if( GUI.Button(new Rect(SW * 0.422f, SH * 0.03f, SW * 0.18f, SH * 0.1f),"",mySkin.customStyles[14]))
			{
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2);
				next1 = false;
			}
			if(PlayerPrefs.GetString("level1cleared") == "True")
			{
				if( GUI.Button(new Rect(SW * 0.4215f, SH * 0.45f, SH * 0.239f, SH * 0.15f),"",mySkin.customStyles[23]))
				{
					if(PlayerPrefs.GetString("SoundOn") == "True")
						audio.PlayOneShot(buttonClick,2);
					// Repeats the enclosing check, so the load happens only while the key is still
					// "True".
					if(PlayerPrefs.GetString("level1cleared") == "True")
					{	
						// Set before loading. The pages set 8, 18, 30 and 45 for scenes 2 to 5.
						GameManager.score = 8;
						Application.LoadLevel(2);
					}
						
				}
			}
			else
	       	GUI.DrawTexture(new Rect(SW * 0.36f,SH * 0.4f, SH * 0.55f ,SH * 0.3f),lockedmessage);
	       	
			// Moves forward to next2, whose block comes later, so it draws in this call.
			if( GUI.Button(new Rect(SW * 0.9f, SH * 0.782f, SH * 0.13f, SH * 0.1f), "",mySkin.customStyles[21]))
			{
				cameraswitchinglevel1.SetActive(true);
				firsthelicamera.SetActive(true);
				next1 = false;
				play = false;
			    next2 = true;
				next3 = false;
				next4 = false;
			}
			// Returns to the play page. Its block comes earlier in OnGUI, so it first appears on
			// the next call.
			if( GUI.Button(new Rect(SW * 0.06f, SH * 0.22f, SH * 0.13f, SH * 0.1f), "",mySkin.customStyles[22]))
			{
				firsthelicamera.SetActive(true);
				next1 = false;
				next2 = false;
				next3 = false;
				next4 = false;
				play = true;
			}
		}

		if(next2)
		{
			GUI.DrawTexture(new Rect(0,0, SW, SH),levelsscreen);
			GUI.DrawTexture(new Rect(SW * 0.1f,SH * 0.87f, SW * 0.03f,SH * 0.055f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.135f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.17f,SH * 0.873f, SW * 0.025f,SH * 0.05f),reddot);
			GUI.DrawTexture(new Rect(SW * 0.205f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.24f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			
			// The same unlock rule, one level on: level three needs level2cleared.
			if(PlayerPrefs.GetString("level2cleared") == "True")
				GUI.DrawTexture(new Rect(SW * 0.0355f,SH * 0.0365f, SW * 0.95f,SH * 0.13f),level3unlock);
			else
				GUI.DrawTexture(new Rect(SW * 0.0355f,SH * 0.0365f, SW * 0.95f,SH * 0.13f),level3texture);

			if( GUI.Button(new Rect(SW * 0.422f, SH * 0.03f, SW * 0.18f, SH * 0.1f),"",mySkin.customStyles[14]))
			{
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2);
				next2 = false;
			}
			if(PlayerPrefs.GetString("level2cleared") == "True")
			{
				if( GUI.Button(new Rect(SW * 0.4215f, SH * 0.45f, SH * 0.239f, SH * 0.15f),"",mySkin.customStyles[23]))
				{
					if(PlayerPrefs.GetString("SoundOn") == "True")	
					audio.PlayOneShot(buttonClick,2);
					if(PlayerPrefs.GetString("level2cleared") == "True")
					{
						// GameManager.score is written through the type name, so it is static and
						// keeps its value when scene 3 loads.
						GameManager.score = 18;
						Application.LoadLevel(3);
					}
				}
			}
			else
	       	GUI.DrawTexture(new Rect(SW * 0.36f,SH * 0.4f, SH * 0.55f ,SH * 0.3f),lockedmessage);
			// Back to next1, which is drawn from the next OnGUI call because its block is earlier.
			if( GUI.Button(new Rect(SW * 0.06f, SH * 0.22f, SH * 0.13f, SH * 0.1f), "",mySkin.customStyles[22]))
			{
				cameraswitchinglevel1.SetActive(true);
				firsthelicamera.SetActive(true);
					next1 = true;
				next2 = false;
				next3 = false;
				next4 = false;
				play = false;
			}
			// Forward to next3, drawn in this same call. Unlike the other arrows, this one leaves
			// next1 unchanged, but next1 is already false whenever this page is open.
			if( GUI.Button(new Rect(SW * 0.9f, SH * 0.782f, SH * 0.13f, SH * 0.1f), "",mySkin.customStyles[21]))
			{
				cameraswitchinglevel1.SetActive(true);
				firsthelicamera.SetActive(true);
				play = false;
				next2 = false;
				next3 = true;
				next4 = false;
			}
		}
		
		if(next3)
		{
			GUI.DrawTexture(new Rect(0,0, SW, SH),levelsscreen);
			GUI.DrawTexture(new Rect(SW * 0.1f,SH * 0.87f, SW * 0.03f,SH * 0.055f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.135f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.17f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.205f,SH * 0.873f, SW * 0.025f,SH * 0.05f),reddot);
			GUI.DrawTexture(new Rect(SW * 0.24f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			
			// Level four needs level3cleared.
			if(PlayerPrefs.GetString("level3cleared") == "True")
				GUI.DrawTexture(new Rect(SW * 0.0355f,SH * 0.0365f, SW * 0.95f,SH * 0.13f),level4unlock);
			else
				GUI.DrawTexture(new Rect(SW * 0.0355f,SH * 0.0365f, SW * 0.95f,SH * 0.13f),level4texture);

			if( GUI.Button(new Rect(SW * 0.422f, SH * 0.03f, SW * 0.18f, SH * 0.1f),"",mySkin.customStyles[14]))
			{
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2);
				next3 = false;
			}
			if(PlayerPrefs.GetString("level3cleared") == "True")
			{
				if( GUI.Button(new Rect(SW * 0.4215f, SH * 0.45f, SH * 0.239f, SH * 0.15f),"",mySkin.customStyles[23]))
				{
					if(PlayerPrefs.GetString("SoundOn") == "True")	
					audio.PlayOneShot(buttonClick,2);
					if(PlayerPrefs.GetString("level3cleared") == "True")
					{	
						GameManager.score = 30;
						Application.LoadLevel(4);
					}
					
				}
			}
			else
	       	GUI.DrawTexture(new Rect(SW * 0.36f,SH * 0.4f, SH * 0.55f ,SH * 0.3f),lockedmessage);
			// Back to next2, drawn from the next OnGUI call.
			if( GUI.Button(new Rect(SW * 0.06f, SH * 0.22f, SH * 0.13f, SH * 0.1f), "",mySkin.customStyles[22]))
			{
				cameraswitchinglevel1.SetActive(true);
				firsthelicamera.SetActive(true);
				next1 = false;
				next2 = true;
				next3 = false;
				next4 = false;
				play = false;
			}
			// Forward to next4, the last page. That page has only a back arrow and no forward
			// arrow.
			if( GUI.Button(new Rect(SW * 0.9f, SH * 0.782f, SH * 0.13f, SH * 0.1f), "",mySkin.customStyles[21]))
			{
				cameraswitchinglevel1.SetActive(true);
				firsthelicamera.SetActive(true);
				next1 = false;
				play = false;
				next2 = false;
				next3 = false;
				next4 = true;
			}
		}
		
		if(next4)
		{
			GUI.DrawTexture(new Rect(0,0, SW, SH),levelsscreen);
			GUI.DrawTexture(new Rect(SW * 0.1f,SH * 0.87f, SW * 0.03f,SH * 0.055f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.135f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.17f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.205f,SH * 0.873f, SW * 0.025f,SH * 0.05f),bluedot);
			GUI.DrawTexture(new Rect(SW * 0.24f,SH * 0.873f, SW * 0.025f,SH * 0.05f),reddot);
			
			// Level five needs level4cleared.
			if(PlayerPrefs.GetString("level4cleared") == "True")
				GUI.DrawTexture(new Rect(SW * 0.0355f,SH * 0.0365f, SW * 0.95f,SH * 0.13f),level5unlock);
			else
				GUI.DrawTexture(new Rect(SW * 0.0355f,SH * 0.0365f, SW * 0.95f,SH * 0.13f),level5texture);
			
			if( GUI.Button(new Rect(SW * 0.422f, SH * 0.03f, SW * 0.18f, SH * 0.1f),"",mySkin.customStyles[14]))
			{
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot(buttonClick,2);
				next4 = false;
			}
			if(PlayerPrefs.GetString("level4cleared") == "True")
			{
				if( GUI.Button(new Rect(SW * 0.4215f, SH * 0.45f, SH * 0.239f, SH * 0.15f),"",mySkin.customStyles[23]))
				{
					if(PlayerPrefs.GetString("SoundOn") == "True")	
						audio.PlayOneShot(buttonClick,2);
					if(PlayerPrefs.GetString("level4cleared") == "True")
					{	
						// Scene 5 starts with GameManager.score at 45.
						GameManager.score = 45;
						Application.LoadLevel(5);
					}
					
				}
			}
			else
			{
	       		GUI.DrawTexture(new Rect(SW * 0.36f,SH * 0.4f, SH * 0.55f ,SH * 0.3f),lockedmessage);
			}
			// Back to next3, drawn from the next OnGUI call.
			if( GUI.Button(new Rect(SW * 0.06f, SH * 0.22f, SH * 0.13f, SH * 0.1f), "",mySkin.customStyles[22]))
			{
				cameraswitchinglevel1.SetActive(true);
				firsthelicamera.SetActive(true);
				next1 = false;
				next2 = false;
				next3 = true;
				next4 = false;
				play = false;
			}
		}
		
		// Each toggle shows the texture for the current setting and writes the opposite string,
		// then saves at once. A music change reaches AudioListener.volume on the next Update.
		if(settingbol)
		{
			GUI.DrawTexture(new Rect(SW * 0,SH * 0, SW, SH),settingtexture);
			if(PlayerPrefs.GetString("MusicOn") == "True")
			{
				if( GUI.Button(new Rect(SW * 0.41f, SH * 0.4f, SW * 0.2f, SH * 0.1f),musicOnText,mySkin.customStyles[7]))
				{
					PlayerPrefs.SetString("MusicOn","False");	
					PlayerPrefs.Save();	
				}
				
			}
			else
			{
				if( GUI.Button(new Rect(SW * 0.41f, SH * 0.4f, SW * 0.2f, SH * 0.1f),musicOffText,mySkin.customStyles[8]))
				{
					PlayerPrefs.SetString("MusicOn","True");	
					PlayerPrefs.Save();		
				}	
			}
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				// The sound toggle only gates the click effects played in this class.
				if( GUI.Button(new Rect(SW * 0.48f, SH * 0.25f, SW * 0.2f, SH * 0.1f),texSoundOn,mySkin.customStyles[9]))
				{
					PlayerPrefs.SetString("SoundOn","False");	
					PlayerPrefs.Save();	
				}
				
			}
			else
			{
				if( GUI.Button(new Rect(SW * 0.48f, SH * 0.25f, SW * 0.2f, SH * 0.1f),texSoundOff,mySkin.customStyles[10]))
				{
					PlayerPrefs.SetString("SoundOn","True");	
					PlayerPrefs.Save();		
				}	
			}
					
			// Clears settingbol, which leaves all flags false and returns to the title screen.
			if(GUI.Button(new Rect(SW * 0.34f, SH * 0.55f, SW * 0.2f, SH * 0.1f),"",mySkin.customStyles[12]))
				settingbol = false;

		}
	}
	
	/// <summary>
	/// Resources.Load looks only under Resources folders, and the cast gives null for a missing or
	/// non-texture asset. Either way this replaces whatever the field held before.
	/// </summary>
	public virtual void LoadMyResources()
	{
		exittexture = Resources.Load("bg_exit",typeof(Texture)) as Texture;
		lockedmessage = Resources.Load("lockedmessage",typeof(Texture)) as Texture;
		reddot = Resources.Load("reddot",typeof(Texture)) as Texture;
		bluedot = Resources.Load("bluedot",typeof(Texture)) as Texture;
		level2unlock = Resources.Load("levelheaderul2",typeof(Texture)) as Texture;
		level3unlock = Resources.Load("levelheaderul3",typeof(Texture)) as Texture;
		level4unlock = Resources.Load("levelheaderul4",typeof(Texture)) as Texture;
		level5unlock = Resources.Load("levelheaderul5",typeof(Texture)) as Texture;
		level1texture = Resources.Load("levelheader1ul",typeof(Texture)) as Texture;
		level2texture = Resources.Load("levelheaderlock2",typeof(Texture)) as Texture;
		level3texture = Resources.Load("levelheaderlock3",typeof(Texture)) as Texture;
		level4texture = Resources.Load("levelheaderlock4",typeof(Texture)) as Texture;
		level5texture = Resources.Load("levelheaderlock5",typeof(Texture)) as Texture;
		levelsscreen = Resources.Load("bg_layout",typeof(Texture)) as Texture;
		settingtexture = Resources.Load("bg_setting",typeof(Texture)) as Texture;
		missionBtn = Resources.Load("Play_Btn",typeof(Texture)) as Texture;
		play1 = Resources.Load("NextMission",typeof(Texture)) as Texture;
		play2 = Resources.Load("Bridge 1",typeof(Texture)) as Texture;
		play3 = Resources.Load("Capture",typeof(Texture)) as Texture;
		instructionBG = Resources.Load("instructionBG",typeof(Texture)) as Texture;
		musicOnText = Resources.Load("Music_On_Btn",typeof(Texture)) as Texture;	
		musicOffText = Resources.Load("Music_Off_Btn",typeof(Texture)) as Texture;
		texShare = Resources.Load("Share_Btn",typeof(Texture)) as Texture;
		texApp = Resources.Load("more_apps_btn",typeof(Texture)) as Texture;
		texSoundOn = Resources.Load("Sound_On_Btn",typeof(Texture)) as Texture;	
		texSoundOff = Resources.Load("Sound_Off_Btn",typeof(Texture)) as Texture;
		texTitle = Resources.Load("texTitle",typeof(Texture)) as Texture;
		texBG = Resources.Load("texBG",typeof(Texture)) as Texture;
		texQuit = Resources.Load("texQuit",typeof(Texture)) as Texture;
		texTryMe = Resources.Load("texTryMe",typeof(Texture)) as Texture;
	}
	
	/// <summary>
	/// Does nothing unless run with StartCoroutine. It turns on the handheld's large activity
	/// indicator and yields one zero-second wait before finishing.
	/// </summary>
	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0.0f);
	}
	
	public virtual void Main()
	{

	}
}
