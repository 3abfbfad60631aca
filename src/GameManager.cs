/*
 * Runs one shooting scene in Unity. It holds the static score, health, pause and timer state,
 * draws the whole immediate-mode GUI on each OnGUI pass, and turns fire-button presses into
 * raycast shots. On each pass OnGUI draws the header, then either the gameplay HUD (fire →
 * BulletFire → OnColliderHit → a HitEnemy method or a surface effect), the pause dialog, or
 * OnDeath once health reaches zero. It also checks the score against the target for the loaded
 * build index; once the target is met, an Invoke raises a flag two seconds later that opens that
 * level's success screen. The static fields keep their values across scene loads, and Start resets
 * only some of them.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(CharacterController))]
[System.Serializable]
public class GameManager : MonoBehaviour 
{
  public GameObject currentLevel;
  public GameObject nextLevel;
  public GameObject lastLevel;
  /// <summary>
  /// Each of these five flags is set only by its functionmissionbool method, two seconds after the
  /// level's score target is first met in OnGUI. Once set, the matching success screen is drawn on
  /// every GUI pass.
  /// </summary>
  public bool missionbool ;
  public bool missionbool1 ;
  public bool missionbool2 ;
  public bool missionbool3 ;
  public bool missionbool4 ;
  public bool sliderbool ;
  public bool snipperboolean ;
	public Texture scoretexture;
	public Texture bestscoretexture;

	public GameObject prefebFireEffect;
	public Texture blood;
  public Texture slidertext ;
  public Texture sliderbutton1 ;
  public Texture sliderbutton2 ;
  public Texture bloodBack ;
  /// <summary>
  /// Static, and set to true by OnColliderHit on every shot. No method in this class sets it back
  /// to false.
  /// </summary>
  public static bool isPlayerAttack;
	public Parachute2 parachute2;
	public parachute3 parachute3;
	public GameObject prefebTerrain;
	public GameObject gunFireFlamePos;
	public GameObject gunFireFlame;
	public GameObject GunMachine;

	/// <summary>
	/// Value from the pause-dialog slider, from 0 to 1. Because it is static, it keeps its last
	/// value across scene reloads and starts at 0.25 only once.
	/// </summary>
	public static float Sliderval = 0.25f;
	
	private GameObject fireEffect;
	private GameObject enemyRegdoll;
	public GameObject heliAudio;
  public GameObject explosion;
	//for colliders
	public GameObject waterEffect;
	public GameObject woodEffect;
	public GameObject metalEffect;
	public GameObject concreteEffect;
	//for the drum
	public GameObject drumExplosionEffect;
  public GameObject HighdrumExplosionEffect;
	public GameObject drumFireEffect;
	//for the heli enemy
	public GameObject smoke;
	public GameObject enemyHeliSmoke;

  public GameObject enemyModel;
  public Texture texBG;


	private Vector2 touchDeltaPosition;

	/// <summary>
	/// Rounds left in the current burst. BulletFire takes one per shot and ReloadWeapon refills it
	/// to 30.
	/// </summary>
	private int playerGunBurst   = 30;
	/// <summary>
	/// Whole-second Time.time until which firing and the scope toggle are blocked. The int cast
	/// truncates: a reload at Time.time 12.7 stores 16, so the block lasts about 3.3 s.
	/// </summary>
	private int timeReload       = 0;
	/// <summary>
	/// Whole second after which the empty-burst sound may play again, so that sound plays at most
	/// about once per second.
	/// </summary>
	private int DFireTime        = 0;
	/// <summary>
	/// BulletFire fires only while this is 0 or more, and reloads only while it is above 0.
	/// </summary>
	int countReload              = 90;

	private int INITIAL_HEALTH = 1000;
	/// <summary>
	/// Static, so Start copies INITIAL_HEALTH into it on each load. DrawGamePlayGUI chooses its
	/// health-bar branch by comparing the two.
	/// </summary>
	public static float MAX_HEALTH = 1000;
	
	public int[] enemyPower;

	/// <summary>
	/// The tim counter grows only while this is true and the game is not paused.
	/// </summary>
	public static bool stoptimer = true;
	
	/// <summary>
	/// Seconds of unpaused play. It is static and Start does not reset it, so it keeps counting
	/// across scene loads.
	/// </summary>
	public static float tim;
  
	//boolean variable for gun
	public static bool isSnipper;
	//for the reload time
	private bool isReloadSec;
	private bool istexFire = true;
	
  private bool isAdsPause = true;
  public static bool isPause;

	private bool scorebool ;
  /// <summary>
  /// Set on every GUI pass once health reaches zero. Nothing in this class sets it back to false.
  /// </summary>
  public static bool playerDead;
 
	
	public FirstPersonControl ScriptController ;
	public ParachuteScript parachutescript ;
	/// <summary>
	/// Result of the latest raycast. The HitEnemy methods and the surface branches read its point
	/// and collider, so it must be filled before they run.
	/// </summary>
	public RaycastHit hit ;
	/// <summary>
	/// Point of the latest drum hit, stored so that DrumFire, which runs later, has a position to
	/// use.
	/// </summary>
	private Vector3 drumFirePoint ;
	public Transform drum2 ;

	public GameObject AudioSource1 ;	
	public GameObject AudioSource2 ;	
	public AnimationClip DieAnim ;
	public AnimationClip DieAnimSquat ;
	public AnimationClip DieAnimRG ;
  
	public AudioClip ReloadSound;
	public AudioClip FireSound;
	public AudioClip playerBurstSound;
	public AudioClip metalSound;
	public AudioClip woodSound;
	public AudioClip concreteSound;
	public AudioClip shellSound;
	//heli hit sound
	public AudioClip heliHitSound;
	public AudioClip explosionSound;
	public AudioClip waterSound;
	public AudioClip buttonClick;
	//ct sound variable
	//player
	public AudioClip playerGotHit;
  public AudioClip circleBackSound;
	public AudioClip ctAffirmSound;
	public AudioClip allQuietSound;
	public AudioClip anyoneSeeAnythingSound;
	public AudioClip nothingHappeningOverHereSound;
	public AudioClip ctEnemysSound;
	public AudioClip theresTooManyOfThemSound;
	public AudioClip ctInposSound;
	//enemy player down
	public AudioClip hit1EnemyDownSound;
	public AudioClip hit2GoodShotCommanderSound;
	public AudioClip hit3WellDoneSound;
	public AudioClip hit4TheActionsHereSound;
	public AudioClip hit5TheyWontGetAwaySound;
	public AudioClip powerThirtydownOhManSound;
	public AudioClip powerDownFityFireassisSound;
	public AudioClip powerDownSeventySound;
	public AudioClip powerDownNintyblowSound;
	
	public GameObject CameraSwitchingLevelOne;
	public GameObject CameraSwitchingLevelTwo;
	public GameObject CameraSwitchingLevelThree;
  
	public GameObject currentLevelControls;
	public GameObject nextLevelControls;
	public GameObject lastLevelControls;
	public GameObject currentLevelHeli;
	public GameObject nextLevelHeli;
	public GameObject lastLevelHeli;
	
	public bool isAnimPlaying1 = false;
	public bool isAnimPlaying2 = false;
	public bool isAnimPlayingRG = false;
  /// <summary>
  /// These guards let OnDeath, the pause button and the first success screen write their flag pref
  /// only once per scene instance.
  /// </summary>
  private bool Death_Ad = true;
  private bool Pause_Ad = true;
  private bool restart_Ad = true;
  public bool enemyHit = false;
  /// <summary>
  /// Guards the LevelClear pref write in firstsucessfullmission. It is read by no other success
  /// screen.
  /// </summary>
  public bool Level_clear = true;




	/// <summary>
	/// Two-second countdown driven by Update. The scope overlay shows the red marker while this is
	/// above 1 and the green one while it is 1 or less, so the colour changes about once a second.
	/// </summary>
	public float timeleft = 2f;
	public GameObject radarobject1 ;
	
	/// <summary>
	/// The screen size is captured in Start (Screen may not be read in a field initializer), and
	/// every GUI rect is a fraction of it. Most sizes use SH on both axes so buttons keep their
	/// proportions on any aspect ratio.
	/// </summary>
	private float SW;
	private float SH;
  
	public GUISkin guiSkin;
	public Texture texsnipperPointer;
	public Texture scopered;
	public Texture scopegreen;
	public Texture texPause;
	public Texture texFire;
	public Texture texSnipper;
  private Texture targetPointer;
 
  

  private Texture clockgreen;
  private Texture clockblue;
	public Texture clockBG;
  public Texture HealthTexture;
  public Texture clockFG1;
	public Texture clockFG;
   private Texture gameovertexture;
   public Texture texResume;
   public Texture texMission;
   public Texture texRestart;
   public Texture successfultexture;
   public Texture texMenu;
   public Texture textt_pause;
   private float clockFGMaxWidth;
   /// <summary>
   /// Static health that the HUD, the crosshair check and the death check all read. Start sets it
   /// to INITIAL_HEALTH.
   /// </summary>
   public static float currentHealth;
   /// <summary>
   /// Health-bar rectangle in pixels, computed once in Start from SH. DrawPauseDialog reuses it to
   /// size the slider.
   /// </summary>
   private int btnHealthX;
   private int btnHealthY;
   private int btnHealthWidth;
   private int btnHealthHeight;
   public int WEAPON_GUN = 1;
   public int SelWeapon = 1;
   private Rect rectFire ;
	
	/// <summary>
	/// Static running score. The replay and next buttons preset it to the level's starting value
	/// before loading, and only build index 1 sets it to 0 in Start.
	/// </summary>
	public static int score;
	public static int bestScore;
	/// <summary>
	/// One hit counter shared by every heli enemy of both kinds. For example, three hits on a
	/// standing heli enemy followed by two on a sitting one kill the sitting one on that fifth hit.
	/// </summary>
	public int heliEnemyHealth = 0; //contain the hit count of heli
	
	public GameObject Player_Gun;
  public CharacterController character ;
  private float cameraShakeFactor = 0.2f;
  public Renderer muzzleFlash;
  /// <summary>
  /// Frame of the last shot. It starts at -10 so that LateUpdate on the first frames never finds it
  /// equal to frameCount - 1.
  /// </summary>
  private int m_LastFrameShot = -10;

	public MouseLock Script ;
	public CameraRotation rotationScript;
  public Transform cameraPos;
   public Texture headertexture;
	private bool isDeathAds;
	private bool isHealthFirstSoundPlay;
	private bool isHealthSecondSoundPlay;
	private bool isHealthThirdSoundPlay;
	private bool isHealthForthSoundPlay;
	private bool isFireButtonTexture;
  public Rigidbody GOPos ;
  
	void  Start (){
    SW = Screen.width;
    SH = Screen.height;
    isSnipper = false;
    // These flags are reset for each scene. OnDeath, the pause button and the first success screen
    // set them to 1 once per scene through the Death_Ad, Pause_Ad and Level_clear guards.
    PlayerPrefs.SetInt("Pause", 0);
    PlayerPrefs.SetInt("GameOver", 0);
    PlayerPrefs.SetInt("LevelClear", 0);
    AudioSource1.SetActive(true);
		radarobject1.SetActive (false);
    snipperboolean = true;
		// The radar is switched off above and comes back after this short delay through
		// EnableRadar.
		Invoke ("EnableRadar", 0.005f);

       // Only build index 1 starts from zero. Later levels keep the score that the button loading
       // them preset.
       if (Application.loadedLevel == 1)
                score = 0;
       // PlayerPrefs.GetInt returns 0 when no best score has been stored yet.
       bestScore = PlayerPrefs.GetInt("bestScore");

    muzzleFlash.enabled = false;
    // Touch and mouse positions have their origin at the bottom left, while GUI rects use the top
    // left. At SH = 720 this rect covers y 72 to 227.5 from the bottom, which is GUI y 492.5 to
    // 648. That mostly overlaps the fire texture drawn at GUI y 504 to 659.5.
    rectFire = new Rect(SW - SH * .237f, SH - SH * .9f, SH * .216f, SH * .216f);
    // Must run before clockFG.width is read below, because it replaces clockFG and the other
    // textures set in the inspector with the Resources assets of the same names.
    loadResources();
    isAdsPause = true;
    currentHealth = INITIAL_HEALTH;
    // Read after loadResources, so this is the width of the lifebar_upper asset.
    clockFGMaxWidth = clockFG.width ;
    
    // All four are fractions of SH. At SH = 720 the bar is 239 by 30 pixels and sits at (14, 14).
    btnHealthWidth  = (int)(SH * .332f);
    btnHealthHeight = (int)(SH * .043f);
    btnHealthX      = (int)(SH * .02f);
    btnHealthY      = (int)(SH * .02f);
    
	// Font sizes scale with the screen. Styles 0 and 1 follow the height and style 2 follows the
	// width.
	guiSkin.customStyles[0].fontSize = (int)(SH * .032f);
    guiSkin.customStyles[1].fontSize = (int)(SH * .052f);
    guiSkin.customStyles[2].fontSize = (int)(SW * .02f); 
    isPause = false;
   	// MAX_HEALTH is static and may still hold another value from an earlier scene. Resetting it
   	// here makes DrawGamePlayGUI start in its first branch.
   	MAX_HEALTH = INITIAL_HEALTH;
	// Any stored value other than "False", including no stored value at all, is rewritten as
	// "True" and gives full volume 3.
	if(PlayerPrefs.GetString("SoundOn") == "False")
		AudioListener.volume = 0;
	else
	{
		PlayerPrefs.SetString("SoundOn","True");
		AudioListener.volume = 3;
	}
  	// The heli audio object follows the same sound setting as the listener volume.
  	if(PlayerPrefs.GetString("SoundOn") != "False")
		heliAudio.SetActive(true);
	else
		heliAudio.SetActive(false);
    }
    
    
    void loadResources()
    {
	  // Each Resources.Load result is cast with as, so an asset missing under that name leaves the
	  // field null.
	  headertexture = Resources.Load("header_bg") as Texture;
	  HealthTexture = Resources.Load("redcross") as Texture;
	  scoretexture = Resources.Load("score") as Texture;
	  bestscoretexture = Resources.Load("best") as Texture;
	  gameovertexture = Resources.Load("bg_gameover") as Texture;
	  clockgreen = Resources.Load("green") as Texture;
	  clockblue = Resources.Load("blue") as Texture;
	  texFire = Resources.Load("shoot") as Texture;
	  // This one load names its type, so only a Texture asset with this name is returned.
	  targetPointer = Resources.Load("texTargetPointer", typeof(Texture)) as Texture;
	  
      clockBG = Resources.Load("lifebar_lower") as Texture;
      clockFG1 = Resources.Load("lifebar_upper") as Texture;
      // clockFG1 and clockFG both get the same asset. The HUD draws clockFG1, and Start reads
      // clockFG's width.
      clockFG = Resources.Load("lifebar_upper") as Texture;
      texResume = Resources.Load("texResume") as Texture;
      texMission = Resources.Load("texMission") as Texture;
      texRestart = Resources.Load("texRestart") as Texture;
      texMenu = Resources.Load("texMenu") as Texture;
      texBG = Resources.Load("texBG") as Texture;
      
      successfultexture = Resources.Load("bg_successful") as Texture;
      textt_pause  = Resources.Load("bg_pause") as Texture;
    }


    void LateUpdate () 
   {
     // Within a frame Unity runs LateUpdate before OnGUI. A shot stored during frame N's OnGUI
     // therefore lights the flash in frame N+1's LateUpdate and turns it off in frame N+2.
     if (m_LastFrameShot == Time.frameCount - 1)
       muzzleFlash.enabled = true;
     else
       muzzleFlash.enabled = false;
   }
   
   void Update()
	{
	// Counts down from 2 and wraps back to 2 once it reaches zero or below, giving a steady
	// two-second cycle.
	if(timeleft <= 0)
       timeleft = 2f;
	else
       timeleft -= Time.deltaTime;

	 
	 // A pause stops this timer. Setting stoptimer to false stops it as well.
	 if (stoptimer && !isPause)
        	tim += Time.deltaTime;

    }
    
    void EnableRadar()
    {
		radarobject1.SetActive (true);
	}


	/// <summary>
	/// Called from OnGUI on every GUI pass while health is zero or less, so it draws the game-over
	/// screen and its buttons itself. Its GUI calls are only valid inside that pass.
	/// </summary>
	private void OnDeath()
	{
    if(Death_Ad)
     {
      PlayerPrefs.SetInt("GameOver", 1);
      Death_Ad = false;
    }
    snipperboolean = false;
    radarobject1.SetActive (false);
    heliAudio.SetActive (true);
    Script.enabled = false;
    Player_Gun.SetActive (false);
         
    GUI.DrawTexture(new Rect(SW * 0, SH * 0, SW, SH), gameovertexture);
    // This enlarges style 0 on every pass after death. Start sets its normal size again on the
    // next load.
    guiSkin.customStyles[0].fontSize = Screen.width/10;
    
   // Menu button: plays the click if sound is on and loads build index 0.
   if (GUI.Button(new Rect(SW * .34f, SH * .59f, SW * .2f, SH * .1f), string.Empty, guiSkin.customStyles[14]))
    {
        if(PlayerPrefs.GetString("SoundOn") == "True")
            audio.PlayOneShot(buttonClick, 2);
			
			Application.LoadLevel(0);
        }
        // Replay presets the score each level starts with: 0, 8, 18, 30 or 45 for indices 1 to 5.
        // Any other index ignores the press.
        if (GUI.Button(new Rect(SW * .43f, SH * .35f, SW * .2f, SH * .1f), string.Empty, guiSkin.customStyles[15]))
        {
           if(PlayerPrefs.GetString("SoundOn") == "True")
                audio.PlayOneShot(buttonClick, 2);
				
				if (Application.loadedLevel == 1)
      			{
                             score = 0;
      			    Application.LoadLevel(1);
				}
      			   
      			  else if(Application.loadedLevel == 2)
      			  {
      			    score  = 8;
                Application.LoadLevel(2);
                }
      			  
      			  else if(Application.loadedLevel == 3)
     	 		  {
                             score = 18;
      			    Application.LoadLevel(3);
      			  }
      			  else if(Application.loadedLevel == 4)
     	 		  {
                             score = 30;
      			    Application.LoadLevel(4);
      			  }
      			  else if(Application.loadedLevel == 5)
     	 		  {
                             score = 45;
      			    Application.LoadLevel(5);
      			  }
	 
        }


	}
	
	/// <summary>
	/// Takes no parameters, so it can be scheduled with Invoke by name. It clears the static blood
	/// flag on SoldierAI.
	/// </summary>
	void delayIt(){
                		SoldierAI.isBloodDraw = false;
                	}

	/// <summary>
	/// Unity may call OnGUI several times in one frame, once per GUI event. Everything here,
	/// including BulletFire, the Invoke calls and the PlayerPrefs writes, can therefore run more
	/// than once per frame.
	/// </summary>
	void OnGUI () 
   {
    
    GUI.DrawTexture(new Rect(0, 0, SW, SH * 0.13f), headertexture);
       GUI.skin = guiSkin;
       GUI.DrawTexture(new Rect(SW * 0.58f, SH * 0.01f,SH * 0.35f, SH * .1f), scoretexture); 
       GUI.DrawTexture(new Rect(SW * 0.75f, SH * 0.01f,SH * 0.35f, SH * .1f), bestscoretexture); 
         
      // The score shows the static running total. The best score is read from PlayerPrefs on every
      // pass, so it reflects a save made on the death screen straight away.
      GUI.Label(new Rect(SW * .7f, SH * .03f, SH * .01f, SH * .05f), "" + score, guiSkin.customStyles[13]);
      GUI.Label(new Rect(SW * .88f, SH * .03f, SH * .1f, SH * .08f), "" + PlayerPrefs.GetInt("bestScore"), guiSkin.customStyles[13]);
      
		
	// The crosshair is drawn at half its texture size with fixed offsets. With a 128-pixel texture
	// it spans from SW/2 − 34.6 to SW/2 + 29.4 across.
	if (currentHealth > 0 && !isSnipper)	
			GUI.DrawTexture(new Rect((SW / 2) - targetPointer.width / 3.7f, (SH / 2) - targetPointer.height / 3.4f, targetPointer.width /2, targetPointer.height /2), targetPointer);
	
	   if (!isPause && !(currentHealth <= 0))
        	DrawGamePlayGUI ();
      
    // The pause dialog replaces the HUD only while the player is alive. Death overrides both.
    if (isPause && !(currentHealth <= 0))
    {
      // Runs on every pass while paused, so the heli sound stays off until Resume turns it on
      // again.
      heliAudio.SetActive (false);
      DrawPauseDialog ();
    }

      // Zero or negative health ends play, and OnDeath then takes over the screen for the rest of
      // the scene.
      if (currentHealth <= 0)
			   {
 					
 					
 					// The check runs on every GUI pass after death, but writes and saves only when
 					// the score beats bestScore, which Start takes from the stored pref the header displays.
 					if(GameManager.score > bestScore)
 					{
 					 bestScore = GameManager.score;
 					 PlayerPrefs.SetInt("bestScore", bestScore);
 					 PlayerPrefs.Save();
 					}
 					
					GameManager.playerDead = true;
		     		OnDeath();
    			}
    			
    			// Level targets by build index: 1 is 8, 2 is 18, 3 is 30, 4 is 45 and 5 is 65. A
    			// running score at or past the target clears the level. Player control scripts, and
    			// for most levels the radar, are switched off here.
    			if(score >= 8 && Application.loadedLevel == 1)
		{
		    ScriptController.enabled = false;
		    parachutescript.enabled = false;
		    radarobject1.SetActive (false);
        snipperboolean = false;
		    // Each GUI pass that meets the target schedules another call. The flag only ever goes
		    // from false to true, so the first call to fire, two seconds after the target is
		    // reached, opens the success screen.
		    Invoke ("functionmissionbool" , 2.0f);
		    
                // While the flag is false, control and radar stay off but no screen is drawn, so
                // gameplay GUI remains visible for those two seconds.
                if(missionbool)
		   firstsucessfullmission();
   	}

if(score >= 18 && Application.loadedLevel == 2)
		{
		    ScriptController.enabled = false;
		    parachute2.enabled = false;
		    radarobject1.SetActive (false);
        snipperboolean = false;
		    Invoke ("functionmissionbool1" , 2.0f);
		    
                
                 
                 
                if(missionbool1)
		   secondsucessfullmission();
   	}
	
	if(score >= 30 && Application.loadedLevel == 3)
	{
	    ScriptController.enabled = false;
		parachute3.enabled = false;
	    radarobject1.SetActive (false);
       snipperboolean = false;
		Invoke ("functionmissionbool2" , 2.0f);
		
                
                 
                 
                if(missionbool2)
		   thirdsucessfullmission();
   }
if(score >= 45 && Application.loadedLevel == 4)
	{
		ScriptController.enabled = false;
		parachute3.enabled = false;
		snipperboolean = false;
		Invoke ("functionmissionbool3" , 2.0f);
		
                
                 
                 
                if(missionbool3)
		   fourthsucessfullmission();
   }
   if(score >= 65 && Application.loadedLevel == 5)
	{
		ScriptController.enabled = false;
		parachute3.enabled = false;
		snipperboolean = false;
		Invoke ("functionmissionbool4" , 2.0f);
		
                
                 
                 
                if(missionbool4)
		   fifthsucessfullmission();
   }
}
	
	
	public void firstsucessfullmission()
	{
      	// Drawn on every GUI pass after the flag is set. The level1cleared pref is written and
      	// saved on each pass as well.
      	GUI.DrawTexture(new Rect(SW * 0, SH * 0, SW, SH), successfultexture);
      	PlayerPrefs.SetString("level1cleared","True");
			if(Level_clear)
		{
			PlayerPrefs.SetInt("LevelClear",1);
			Level_clear = false;
		}
		
		PlayerPrefs.Save();
      	if (GUI.Button(new Rect(SW * .3235f, SH * .5828f, SW * .255f, SH * .13f), string.Empty, guiSkin.customStyles[14]))
      	{
      		if(PlayerPrefs.GetString("SoundOn") == "True")
      		audio.PlayOneShot(buttonClick, 2);
			
			Application.LoadLevel(0);
     	}
      	// Replay restarts level 1 from a score of 0.
      	if (GUI.Button(new Rect(SW * .382f, SH * .416f, SW* .255f, SH * .13f), string.Empty, guiSkin.customStyles[15]))
        {
			if(PlayerPrefs.GetString("SoundOn") == "True")
                                audio.PlayOneShot(buttonClick, 2);
                                score = 0;
			Application.LoadLevel(1);
		}
		if (GUI.Button(new Rect(SW * .4411f, SH * .2628f, SW * .255f, SH * .13f), string.Empty, guiSkin.customStyles[20])) // next button is pressed
        {
			if(PlayerPrefs.GetString("SoundOn") == "True")
                                audio.PlayOneShot(buttonClick, 2);
			// The next level starts at this level's target, as from the menu, even when a hit passed it.
			score = 8;
			Application.LoadLevel(2);
		}
}	

	public void secondsucessfullmission()
	{
      	// Unlike the first screen, this one writes no LevelClear pref. It records level2cleared
      	// and saves on every pass.
      	GUI.DrawTexture(new Rect(SW * 0, SH * 0, SW, SH), successfultexture);
            
		PlayerPrefs.SetString("level2cleared","True");
		PlayerPrefs.Save();
      	if (GUI.Button(new Rect(SW * .3235f, SH * .5828f, SW * .255f, SH * .13f), string.Empty, guiSkin.customStyles[14]))
      	{
      		if(PlayerPrefs.GetString("SoundOn") == "True")
      		audio.PlayOneShot(buttonClick, 2);
			
			Application.LoadLevel(0);
			
      	   
      	}
      	if (GUI.Button(new Rect(SW * .382f, SH * .416f, SW* .255f, SH * .13f), string.Empty, guiSkin.customStyles[15]))
       {
			if(PlayerPrefs.GetString("SoundOn") == "True")
                                audio.PlayOneShot(buttonClick, 2);
                                // Replay presets 8, the same score level 2 starts with from the
                                // previous screen's next button.
                                score = 8;
			Application.LoadLevel(2);
			
		}
		if (GUI.Button(new Rect(SW * .4411f, SH * .2628f, SW * .255f, SH * .13f), string.Empty, guiSkin.customStyles[20])) // next button is pressed
        {
			if(PlayerPrefs.GetString("SoundOn") == "True")
                                audio.PlayOneShot(buttonClick, 2);
			// Presets level 3's starting score to level 2's target.
			score = 18;
			Application.LoadLevel(3);
		}
}	

	public void thirdsucessfullmission()
	{
      	GUI.DrawTexture(new Rect(SW * 0, SH * 0, SW, SH), successfultexture);
      
		PlayerPrefs.SetString("level3cleared","True");
		PlayerPrefs.Save();
      	if (GUI.Button(new Rect(SW * .3235f, SH * .5828f, SW * .255f, SH * .13f), string.Empty, guiSkin.customStyles[14]))
      	{
      		if(PlayerPrefs.GetString("SoundOn") == "True")
      		audio.PlayOneShot(buttonClick, 2);
			
			Application.LoadLevel(0);
			
      	   
      	}
      	if (GUI.Button(new Rect(SW * .382f, SH * .416f, SW* .255f, SH * .13f), string.Empty, guiSkin.customStyles[15]))
       {
			if(PlayerPrefs.GetString("SoundOn") == "True")
                                audio.PlayOneShot(buttonClick, 2);
                                score = 18;
			Application.LoadLevel(3);
			
		}
		if (GUI.Button(new Rect(SW * .4411f, SH * .2628f, SW * .255f, SH * .13f), string.Empty, guiSkin.customStyles[20])) // next button is pressed
        {
			if(PlayerPrefs.GetString("SoundOn") == "True")
                                audio.PlayOneShot(buttonClick, 2);
			// Level 4 starts from level 3's target of 30.
			score = 30;
			Application.LoadLevel(4);
		}
}	

	public void fourthsucessfullmission()
	{
      	GUI.DrawTexture(new Rect(SW * 0, SH * 0, SW, SH), successfultexture);
      	PlayerPrefs.SetString("level4cleared","True");
		PlayerPrefs.Save();
      	if (GUI.Button(new Rect(SW * .3235f, SH * .5828f, SW * .255f, SH * .13f), string.Empty, guiSkin.customStyles[14]))
      	{
      		if(PlayerPrefs.GetString("SoundOn") == "True")
      		audio.PlayOneShot(buttonClick, 2);
			
			Application.LoadLevel(0);
			
      	   
      	}
      	if (GUI.Button(new Rect(SW * .382f, SH * .416f, SW* .255f, SH * .13f), string.Empty, guiSkin.customStyles[15]))
       {
			if(PlayerPrefs.GetString("SoundOn") == "True")
                                audio.PlayOneShot(buttonClick, 2);
                                score = 30;
			Application.LoadLevel(4);
			
		}
		if (GUI.Button(new Rect(SW * .4411f, SH * .2628f, SW * .255f, SH * .13f), string.Empty, guiSkin.customStyles[20])) // next button is pressed
        {
			if(PlayerPrefs.GetString("SoundOn") == "True")
                                audio.PlayOneShot(buttonClick, 2);
			// Level 5 starts from level 4's target of 45.
			score = 45;
			Application.LoadLevel(5);
		}
}

	public void fifthsucessfullmission()
	{
      	GUI.DrawTexture(new Rect(SW * 0, SH * 0, SW, SH), successfultexture);
      	PlayerPrefs.SetString("level5cleared","True");
		PlayerPrefs.Save();
      	// The fifth screen draws only the menu and replay buttons and has no next button.
      	if (GUI.Button(new Rect(SW * .3235f, SH * .5828f, SW * .255f, SH * .13f), string.Empty, guiSkin.customStyles[14]))
      	{
      		if(PlayerPrefs.GetString("SoundOn") == "True")
      		audio.PlayOneShot(buttonClick, 2);
			
			Application.LoadLevel(0);
			
      	}
      	if (GUI.Button(new Rect(SW * .382f, SH * .416f, SW* .255f, SH * .13f), string.Empty, guiSkin.customStyles[15]))
       {
			if(PlayerPrefs.GetString("SoundOn") == "True")
                                audio.PlayOneShot(buttonClick, 2);
                                score = 45;
			Application.LoadLevel(5);
			
		}
}	
	
	/// <summary>
	/// Target of the delayed Invoke in OnGUI. The name must match the string passed there.
	/// </summary>
	void functionmissionbool()
	{
			missionbool = true;
	}
	
	void functionmissionbool1()
	{
			missionbool1 = true;
	}
	void functionmissionbool2()
	{
			missionbool2 = true;
	}
	void functionmissionbool3()
	{
			missionbool3 = true;
	}
	void functionmissionbool4()
	{
			missionbool4 = true;
	}
	
	public void DrawPauseDialog ()
    	{
    		
		// Runs on every paused pass, keeping the radar hidden. Resume shows it again.
		radarobject1.SetActive (false);
      
            // The slider takes the health-bar size: at SH = 720 the track is 239 by 30 and the
            // thumb is 23.9 wide. These settings change the shared skin.
            guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
            guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
            guiSkin.horizontalSliderThumb.fixedWidth = (btnHealthWidth) * 0.1f;
            guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
		GUI.Button(new Rect(SW - SH * .237f, SH * .7f, SH * .216f, SH * .216f), string.Empty, guiSkin.customStyles[26]);
        	GUI.DrawTexture(new Rect(0, 0, SW, SH), textt_pause);
        
        	guiSkin.customStyles[0].fontSize = Screen.width/10;
        	
            	if (GUI.Button(new Rect(SW * .357f, SH * .471f, SW * .255f, SH * .13f), string.Empty, guiSkin.customStyles[14]))
            	{
				// The pause press set the listener volume to 0, so it goes back to 3 before
				// leaving. Start sets it again from SoundOn in the next scene.
				AudioListener.volume = 3;
            		if(PlayerPrefs.GetString("SoundOn") == "True")
                                     audio.PlayOneShot(buttonClick, 2);
			
					Application.LoadLevel(0);
        		}
        		// Resume clears the pause state and puts the Pause pref back to 0.
        		if (GUI.Button(new Rect(SW * .448f, SH * .2124f, SW* .255f, SH * .13f), string.Empty, guiSkin.customStyles[16]))
            	{
					if(PlayerPrefs.GetString("SoundOn") == "True")
                                audio.PlayOneShot(buttonClick, 2);
					
					radarobject1.SetActive (true);
					isPause = false;
          			isAdsPause = true;
          			sliderbool = false;
					PlayerPrefs.SetInt("Pause", 0);
					// The sound, and the heli's sound that the pause switched off, come back only while
					// the sound setting is on.
					if(PlayerPrefs.GetString("SoundOn") != "False")
					{
                	AudioListener.volume = 3;
						heliAudio.SetActive (true);
					}
					
                }
                // Same score presets by build index as the death screen's replay button.
                if (GUI.Button(new Rect(SW * .4045f, SH * .338f, SW* .255f, SH * .13f), string.Empty, guiSkin.customStyles[15]))
            	{
				AudioListener.volume = 3;
					if(PlayerPrefs.GetString("SoundOn") == "True")
                                                   audio.PlayOneShot(buttonClick, 2);
      				if (Application.loadedLevel == 1)
      				{
                    			score = 0;
      			              Application.LoadLevel(1);
      				}
      				else if(Application.loadedLevel == 2)
      				{
      			     			score  = 8;
                    			    Application.LoadLevel(2);
                		}
      			  		else if(Application.loadedLevel == 3)
     	 		  		{
                    			   score = 18;
      			    		   Application.LoadLevel(3);
      			  		}
      			  		else if(Application.loadedLevel == 4)
     	 		  		{
                    			   score = 30;
      			    		   Application.LoadLevel(4);
      			  		}
      			  		else if(Application.loadedLevel == 5)
     	 		  		{
                    			   score = 45;
      			    		   Application.LoadLevel(5);
      			  		}
        		}
        		
        		GUI.Button(new Rect(SW * 0.34f, SH *.643f, SW * 0.15f, SH * 0.06f), string.Empty, guiSkin.customStyles[30]);
        		
        		// Reads and writes the static slider value on every paused pass.
        		Sliderval = GUI.HorizontalSlider(new Rect(SW * 0.3f, SH * 0.73f, SW * 0.22f, SH * 0.2f), Sliderval, 0.0f, 1.0f);

	}
	
	public void DrawGamePlayGUI ()
	{
    		GUI.DrawTexture(new Rect(SH * 0.16f , SH * 0.01f, SH * .074f, SH * .085f), HealthTexture); //health icon
        	float redBarWidth;
        
            // MAX_HEALTH and INITIAL_HEALTH are both 1000 after Start, so this branch runs until
            // something else changes MAX_HEALTH.
            if (MAX_HEALTH == INITIAL_HEALTH)
            {
            // At SH = 720, btnHealthWidth is 239. Full health gives 239 / 1.23 ≈ 194.3, drawn at
            // ×1.2 ≈ 233.2, a little short of the 239-wide background. Half health draws ≈ 116.6.
            redBarWidth = ((currentHealth / INITIAL_HEALTH) * btnHealthWidth) / 1.23f;
        	}
        	else
        	{
            // While MAX_HEALTH differs from INITIAL_HEALTH, currentHealth is overwritten with it on
            // every gameplay GUI pass. MAX_HEALTH is static and is reset in Start.
            currentHealth = MAX_HEALTH;
            redBarWidth = ((currentHealth / INITIAL_HEALTH) * btnHealthWidth) / 1.23f;
        	}
        
			GUI.DrawTexture(new Rect(SH * 0.23f, SH * 0.01f, btnHealthWidth, SH * .085f), clockBG);
			GUI.DrawTexture(new Rect(SH * 0.23f, SH * 0.01f, redBarWidth * 1.2f, SH * .085f), clockFG1);
        
        
        	// The scope toggle is ignored during the reload block. After a reload at 12.7 s,
        	// presses do nothing until Time.time passes 16.
        	if (GUI.Button(new Rect(SW * .9f, SH * .5f, SH * .128f, SH * .128f), string.Empty, guiSkin.customStyles[29]))
            	{
            		if (Time.time > timeReload)
                                	isSnipper = !isSnipper;
            	}
        

		
		
		
		if(isPause == false)
		{
			
		if(currentHealth > 0)
		{
		
		if (isSnipper)
		{
          // Scope view narrows the field of view to 5°, and the normal view uses 35°. Both are set
          // on every pass.
          camera.fieldOfView = 5.0f;
          // The full-screen scope overlay is drawn only while snipperboolean is true, and the
          // level-clear and death paths set it to false.
          if (timeleft > 1 && snipperboolean)
          {
            GUI.DrawTexture(new Rect(0, SH * 0, SW, SH), texsnipperPointer, 	ScaleMode.ScaleAndCrop);
             
            GUI.DrawTexture(new Rect(SW * .03f, SH * .46f, SW * .09f, SH * .03f), scopered);
          }

          if (timeleft <= 1 && snipperboolean)
          {
            GUI.DrawTexture(new Rect(0, SH * 0, SW, SH), texsnipperPointer, ScaleMode.ScaleAndCrop);
            
            GUI.DrawTexture(new Rect(SW * .03f, SH * .46f, SW * .09f, SH * .03f), scopegreen);
          }
          GUI.DrawTexture(new Rect(SW * .9f, SH * .5f, SH * .128f, SH * .128f), texSnipper);    
      
          
          
		}
          
		

          else
          camera.fieldOfView = 35.0f;
          
          
          // Only the Windows editor reads the mouse. Every other platform reads touches.
          if (Application.platform == RuntimePlatform.WindowsEditor) 
        	{
        		// The held left button fires on every GUI pass, and BulletFire does its own rate
        		// and reload gating.
        		if(rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0))
        		{
                    GUI.DrawTexture(new Rect(SW - SH * .237f - 5, SH * .7f - 5, SH * .236f, SH * .236f), texFire);
        				BulletFire();
               }
               else
               {
               	GUI.DrawTexture(new Rect(SW - SH * .237f, SH * .7f, SH * .216f, SH * .216f), texFire);
               }
        	}
        	else
        	{
        		// Each touch inside rectFire calls BulletFire separately, so two touches on the
        		// button mean two calls in one pass, each gated by BulletFire.
        		for ( var i = 0; i < Input.touchCount; ++i )
            	{
            		if (rectFire.Contains(Input.GetTouch(i).position))
                   {
                   		if(Input.touchCount > 0)
        					BulletFire();
                   }
               	}
               	// isFireButtonTexture is set on the first pass and is not cleared in this class.
               	// The enlarged fire texture is drawn only then, and later passes draw only the
               	// normal size.
               	if (!isFireButtonTexture)
               	{
					isFireButtonTexture = true;
                    GUI.DrawTexture(new Rect(SW - SH * .237f - 5, SH * .7f - 5, SH * .236f, SH * .236f), texFire);
                    
               	}
                GUI.DrawTexture(new Rect(SW - SH * .237f, SH * .7f, SH * .216f, SH * .216f), texFire);
               
        	}
        		
        	
        
        
        // Pause button at the top left. A press mutes the listener, sets isPause and writes the
        // Pause pref once per scene.
        if (GUI.Button(new Rect(SW * .01f, SH * .01f, SH * .1235f, SH * .085f), string.Empty, guiSkin.customStyles[27]))
        {
           // Only the radar line depends on the sound setting; the click and every line after it
           // run on every press. Pausing mutes the listener, and Resume sets the volume back to 3 while
           // sound is on.
           if(PlayerPrefs.GetString("SoundOn") == "True")
        	radarobject1.SetActive (false);
               audio.PlayOneShot(buttonClick, 2);
               isPause = true; 
               scorebool = true;
               sliderbool = true;
               AudioListener.volume = 0;
               if(Pause_Ad)
			{
				PlayerPrefs.SetInt("Pause", 1);
				Pause_Ad = false;
			}
        }
        }
    }
	}
	
	public void BulletFire ()
	{
		// Four gates must all hold: the reload time has passed, countReload is 0 or more, rounds
		// remain, and the gun is not animating. The last gate ties the rate of fire to the length
		// of the Fire clip.
		if (Time.time > timeReload && countReload >= 0  && playerGunBurst > 0 && GunMachine.animation.isPlaying == false)
	 	{
       // Read by LateUpdate to show the muzzle flash for one frame.
       m_LastFrameShot = Time.frameCount;
        AudioSource.PlayClipAtPoint(FireSound, transform.position);	
       	audio.PlayOneShot(shellSound , 1);
        GunMachine.animation.Play("Fire"); 
        if (playerGunBurst > 0)  
        	playerGunBurst--;
        
        // When a shot takes the last round, the reload starts at once. At Time.time 20.4 the
        // reload sets timeReload to 24 and refills 30 rounds, but firing stays blocked until 24.
        if (Time.time > timeReload && playerGunBurst <= 0 && countReload > 0)              
          ReloadWeapon();
		
		// Each shot that passes the gates casts one ray.
		OnColliderHit () ;
	}
	
	// Runs on every call, whether or not a shot fired. While the burst is empty it plays the empty
	// sound and moves DFireTime to the next whole second, for example from 5.3 to 6.
	if(playerGunBurst <= 0 )
	{
		if(Time.time > DFireTime)
		{
			DFireTime = ((int)(Time.time + 1.0f));
			AudioSource.PlayClipAtPoint(playerBurstSound, transform.position);	
		}
	}
   } 
   
   /// <summary>
   /// Plays the reload sound and clip. The running Reload clip also keeps BulletFire's animation
   /// gate closed.
   /// </summary>
   public void ReloadWeapon ()
	{
		AudioSource.PlayClipAtPoint(ReloadSound, transform.position);
		GunMachine.animation.Play("Reload"); 
    
    // The cast truncates, so the block lasts between 3 and 4 seconds depending on the fraction of
    // Time.time.
    timeReload = (int)(Time.time + 4.0f);
		isReloadSec = true;
		countReload -= 0;
		// The rounds refill at once, so only timeReload and the animation hold fire back.
		playerGunBurst = 30;
    
	}
	
	public void OnColliderHit () 
	{
		 isPlayerAttack = true;
     // Viewport point (0.5, 0.5) is the centre of the main camera's view, so shots go where the
     // crosshair is drawn.
     Ray ray = Camera.main.ViewportPointToRay (new Vector3 (0.5f, 0.5f, 0));
     
     // hit is a field, not a local: the HitEnemy methods read the point and collider from it.
     if (Physics.Raycast (ray, out hit)) 
     {
					// Enemy tags are checked first. The surface effects are reached only when the
					// collider has none of the six enemy tags.
					if(hit.collider.tag == "Enemy1")
					{
           					HitEnemy1() ;
			
				}

					else if(hit.collider.tag == "Enemy2")
					{
           					HitEnemy2() ;
			
				}
				
				else if(hit.collider.tag == "Enemy3")
					{
           					HitEnemy3() ;
			
				}

					else if(hit.collider.tag == "TopEnemy")
					{
           					HitTopEnemy() ;
			
				}

				else if(hit.collider.tag == "HeliStandingEnemy")
					{
           					HeliStandingEnemy() ;
			
				}

					else if(hit.collider.tag == "HeliSittingEnemy")
					{
           					HeliSittingEnemy() ;
			
				}					
			 		else
			 	{
				    if(hit.collider.tag == "Metal")
				    {
					    // Impact effects use this object's rotation, not the surface normal, and
					    // are removed after 2 seconds.
					    GameObject Effect = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
					    Destroy (Effect, 2);

						audio.PlayOneShot(metalSound , 2);
						
				    }
				    else if(hit.collider.tag == "Wood")
				    {
					    GameObject Effect = (GameObject)Instantiate(woodEffect, hit.point, transform.rotation);
					    Destroy (Effect, 2);
						audio.PlayOneShot(woodSound , 2);
						
				    }
				    else if(hit.collider.tag == "Concrete")
				    {
					    GameObject Effect = (GameObject)Instantiate(concreteEffect, hit.point, transform.rotation);
						Destroy (Effect, 2);
						audio.PlayOneShot(concreteSound , 2);
						
				    }
				    else if(hit.collider.tag == "Water")
				    {
					    GameObject Effect = (GameObject)Instantiate(waterEffect, hit.point, transform.rotation);
						Destroy (Effect, 2);
						audio.PlayOneShot(waterSound , 5);
						
				    }
				    else if(hit.collider.tag == "Drum")  //hit to drum
				    {
						// A drum hit shows a brief metal spark, an explosion removed after 0.9 s,
						// and the later fire from DrumFire.
						GameObject metalEffectDone = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
						Destroy(metalEffectDone , 0.5f);
						GameObject Effect = (GameObject)Instantiate(drumExplosionEffect, hit.point, transform.rotation);
						Destroy (Effect, 0.9f);
						// The drum object is destroyed half a second later, at the same moment
						// DrumFire is due.
						Destroy(hit.collider.gameObject , 0.5f);
						// DrumFire runs 0.5 s later at the drum's hit point, kept here since a shot
						// taken in between replaces the hit field. The drum also stays hittable
						// until it is destroyed 0.5 s from now.
						drumFirePoint = hit.point;
						Invoke("DrumFire" , 0.5f);
						AudioSource.PlayClipAtPoint(explosionSound, transform.position);
				    }
				    else if(hit.collider.tag == "Noofdrum")  //hit to drum
				    {
						GameObject metalEffectDone = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
						Destroy(metalEffectDone , 0.5f);
						GameObject Effect = (GameObject)Instantiate(HighdrumExplosionEffect, hit.point, transform.rotation);
						Destroy (Effect, 0.9f);
						Destroy(hit.collider.gameObject , 0.5f);
						drumFirePoint = hit.point;
						Invoke("DrumFire" , 0.5f);
						AudioSource.PlayClipAtPoint(explosionSound, transform.position);
				    }
				    else if(hit.collider.tag == "EnemyHeli")  //hit to enemy heli
				    {

					    GameObject Effect = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
  						Destroy (Effect, 1);
					    // Any EnemyHeli hit activates the one shared smoke object, whichever heli
					    // was hit.
					    enemyHeliSmoke.SetActive(true);
						audio.PlayOneShot(metalSound , 2);
						
				    }
			 }
		}
		
	}

    IEnumerator Load() 
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator ();
        yield return new WaitForSeconds(0);
    }
	
	//destroy enemy code
	 public void HitEnemy1() 
	 {
		// Every HitEnemy method reads the shared hit field, so it must be called right after the
		// raycast that filled it.
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
						Destroy (fireEffect, 0.25f);
	          // Points are given only while the death clip is not already playing. The first hit
	          // scores 1, and further hits during the 2.5 s before removal score nothing.
	          if(!hit.collider.animation.IsPlaying("Daying_on_belt"))
		{
				score += 1;
				PlayHitSound();
		}
			// A higher animation layer takes priority over the lower ones, so the death clip
			// overrides whatever the enemy was playing.
			hit.collider.gameObject.animation["Daying_on_belt"].layer = 2;				
	        hit.collider.gameObject.animation.Play("Daying_on_belt");
	        Destroy (hit.collider.gameObject , 2.5f); 
  }
	public void HitEnemy2() 
	 {
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
						Destroy (fireEffect, 0.25f);
  	    if(!hit.collider.animation.IsPlaying("Daying_squat"))
		{
			PlayHitSound();
			score += 10;
		}
			// Speed 0.7 slows the death clip. The object is still removed after a fixed 1.5 s.
			hit.collider.gameObject.animation["Daying_squat"].speed = 0.7f;		
			hit.collider.gameObject.animation["Daying_squat"].layer = 3;				
          	hit.collider.gameObject.animation.Play("Daying_squat");
    	  	Destroy (hit.collider.gameObject , 1.5f); 
  }
  
  	public void HitEnemy3() 
	 {
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
						Destroy (fireEffect, 0.25f);
  	    // The same pattern with its own clip and layer 4. Each hit that counts is worth 10 points.
  	    if(!hit.collider.animation.IsPlaying("MRG_Daying_squat"))
		{
			PlayHitSound();
			score += 10;
		}
			hit.collider.gameObject.animation["MRG_Daying_squat"].speed = 0.7f;		
			hit.collider.gameObject.animation["MRG_Daying_squat"].layer = 4;				
          	hit.collider.gameObject.animation.Play("MRG_Daying_squat");
    	  	Destroy (hit.collider.gameObject , 1.5f); 
  }
	 public void HitTopEnemy() 
	 {
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
						Destroy (fireEffect, 0.25f);
  	    // Top enemies are worth 1 point, like the first kind, but use the on-back clip.
  	    if(!hit.collider.animation.IsPlaying("Daying_on_back"))
		{
			PlayHitSound();
			score += 1;
		}
			hit.collider.gameObject.animation["Daying_on_back"].speed = 0.7f;		
			hit.collider.gameObject.animation["Daying_on_back"].layer = 3;				
          	hit.collider.gameObject.animation.Play("Daying_on_back");
    	  	Destroy (hit.collider.gameObject , 1.5f); 
  }
  
  	public void HeliStandingEnemy()
  	{
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
						 Destroy(fireEffect, 0.25f);
		// Counts hits on any heli enemy. Only the hit that brings the shared count to exactly 5
		// kills and scores, and the count then returns to 0.
		heliEnemyHealth += 1;
		if(heliEnemyHealth == 5)
		{
			if(!hit.collider.animation.IsPlaying("Daying_on_belt"))
			{
				// A heli enemy kill is worth 30. The IsPlaying check still stops a second award if
				// the same one dies twice.
				score += 30;
				PlayHitSound();
			}
			hit.collider.gameObject.animation["Daying_on_belt"].layer = 2;				
	        hit.collider.gameObject.animation.Play("Daying_on_belt");
	        Destroy (hit.collider.gameObject , 2.5f); 
	        heliEnemyHealth = 0;
		}
	}
  		public void HeliSittingEnemy()
  	{
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
						 Destroy(fireEffect, 0.25f);
		heliEnemyHealth += 1;
		if(heliEnemyHealth == 5)
		{
			if(!hit.collider.animation.IsPlaying("Daying_squat"))
			{
				PlayHitSound();
				score += 30;
			}
			hit.collider.gameObject.animation["Daying_squat"].speed = 0.7f;		
			hit.collider.gameObject.animation["Daying_squat"].layer = 3;				
	        hit.collider.gameObject.animation.Play("Daying_squat");
	        Destroy (hit.collider.gameObject , 1.5f); 
	        heliEnemyHealth = 0;
		}
	}
  
  void PlayHitSound()
  {
    // The integer form of Random.Range leaves out the upper bound, so the result is 0 to 4 and
    // each of the five lines is equally likely.
    int sound = Random.Range(0, 5);
    if(sound == 0)
      audio.PlayOneShot(hit1EnemyDownSound, 1);
    else if(sound == 1)
      audio.PlayOneShot(hit2GoodShotCommanderSound, 1);
    else if(sound == 2)
      audio.PlayOneShot(hit3WellDoneSound, 1);
    else if(sound == 3)
      audio.PlayOneShot(hit4TheActionsHereSound, 1);
    else
      audio.PlayOneShot(hit5TheyWontGetAwaySound, 1);
  }
  void Shake()
  {
        //shake the camera
       
       // consider the Y in the Vector 3.
		float CamHeight=GameObject.Find ("Player").transform.localPosition.y + 0.08f;
		// Each call raises the Player's local height by 0.08. Repeated calls add up until
		// StopShake sets a fixed height.
		Vector3 pos= GameObject.Find ("Player").transform.localPosition;
		
		//Set the height
		pos.y=CamHeight;
		
		//assign it to the current location
		GameObject.Find ("Player").transform.localPosition=pos;
    }

		void CameraRepositioning()
		{
        // Both objects are found by name and moved to fixed local positions.
        GameObject.Find("Main Camera").transform.localPosition = new Vector3(0, 0.9070835f, 0);
        GameObject.Find("heliInterier").transform.localPosition = new Vector3(-0.0170173f, 1.294332f, -0.1130926f);
		} 

        void StopShake()
        {
        // Cancels every pending Invoke of Shake before the height is reset, so none can raise it
        // again afterwards.
        CancelInvoke("Shake");
        //stop the shaking
		float CamHeight=0.392745f;
		Vector3 pos= GameObject.Find ("Player").transform.localPosition;
		
		//Set the height
		pos.y=CamHeight;
		
		//assign it to the current location
		GameObject.Find ("Player").transform.localPosition=pos;
        }

 		void PlayerGotHit()
 		{
 			// Volume scale 5 makes this clip louder than the hit lines, which play at 1.
 			audio.PlayOneShot(playerGotHit, 5);
 		}
 		
 		public void DrumFire()
 		{
 			// Reads drumFirePoint when it runs, so it uses the point stored by the latest drum
 			// hit.
 			GameObject Effect = (GameObject)Instantiate(drumFireEffect, drumFirePoint, transform.rotation);
			Destroy (Effect, 1.3f);
 		}

}
