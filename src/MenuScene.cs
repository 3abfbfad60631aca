/*
 * Sets up the first of three levels and watches for levels being cleared. Start shows the
 * level-one camera and helicopter, hides the other levels and all control sets, and schedules the
 * helicopter's removal and the level-one controls for 7 seconds later. Each frame, a level with no
 * active CapsuleCollider left under it counts as cleared, but only while its static active flag is
 * set. Clearing the last level shows the congratulations object.
 */
using UnityEngine;

public class MenuScene : MonoBehaviour
{
	public GameObject currentLevel;
			
	public GameObject nextLevel;
			
	public GameObject lastLevel;
			
	public Texture congtexture;
			
	public GUISkin guiSkin;
			
	public GameObject cong;
			
	public GameObject currentLevelControls;
			
	public GameObject nextLevelControls;
			
		
	public GameObject lastLevelControls;
			
		
	/// <summary>
	/// SW and SH hold the screen size at Start (Screen may not be read in a constructor), so they
	/// do not follow later resizes.
	/// </summary>
	private float SW;
			
	private float SH;
			
		
	public GameObject currentLevelHeli;
			
		
	public GameObject nextLevelHeli;
			
		
	public GameObject lastLevelHeli;
			
	public GameObject Enemy4;
			
		
	public bool isLevelCleared = false;
			
		
	public GameObject EnemyLevel2;
			
		
	public GameObject FPSShip2;
			
	public GameObject FPSShip3;
			
		
	public GameObject Heli3;
			
		
	public int collectionEnemy = 0;
			
		
	public GameObject CameraSwitchingLevelOne;
			
		
	public GameObject CameraSwitchingLevelTwo;
			
		
	public  GameObject CameraSwitchingLevelThree;
			
		
	public static bool firstLevelActive;
			
		
	public static bool secondLevelActive;
			
		
	public static bool thirdLevelActive;
			
		
	public bool isFirstLevelClear = false;
			
		
	public bool isSecondLevelClear = false;
			
	public bool isThirdLevelClear = false;
			
		
			
	/// <summary>
	/// Static fields keep their values across scene loads; this constructor runs once per type
	/// load, not once per scene.
	/// </summary>
	static  MenuScene ()
	{
		firstLevelActive = false;
		secondLevelActive = false;
		thirdLevelActive = false;
	}

	// Use this for initialization
	void Start ()
	{
		SW = Screen.width;
		SH = Screen.height;
		cong.SetActive (false);
		CameraSwitchingLevelOne.SetActive (true);
		CameraSwitchingLevelTwo.SetActive (false);
		CameraSwitchingLevelThree.SetActive (false);
		
		nextLevel.SetActive (false);
		lastLevel.SetActive (false);
		
		currentLevelControls.SetActive (false);
		nextLevelControls.SetActive (false);
		lastLevelControls.SetActive (false);
		
		
		nextLevelHeli.SetActive (false);
		lastLevelHeli.SetActive (false);
		currentLevelHeli.SetActive (true);
		
		// Both calls fire 7 seconds after Start and are looked up by method name.
		Invoke ("DeactivateFirstHeli", 7);
		Invoke ("LevelOneControls", 7);
		
		// Only the first level's flag is set here; secondLevelActive and thirdLevelActive stay
		// false, so their checks in Update do not pass.
		firstLevelActive = true;
		
		
		
	
	
	}

	public void DeactivateFirstHeli ()
	{
		currentLevelHeli.SetActive (false);
	}

	public void LevelOneControls ()
	{
		currentLevelControls.SetActive (true);
	
	}



	
	
	// Update is called once per frame
	void Update ()
	{
	    
	    
	    // GetComponentsInChildren skips inactive objects by default, so enemies that have been
	    // deactivated count as gone.
	    if (currentLevel.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && firstLevelActive==true) {
			
			isFirstLevelClear = true;
	
		}
		if (nextLevel.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && secondLevelActive==true) {
			
			isSecondLevelClear = true;   
        
		}
		
		
	
		
		// Re-activated every frame while the last level is empty and active.
		if (lastLevel.GetComponentsInChildren (typeof(CapsuleCollider)).Length == 0 && thirdLevelActive==true) {
			
			cong.SetActive (true);
		
		}
	
	
	    
	    }

	public void Main ()
	{
	}
	}
