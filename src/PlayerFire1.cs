/*
 * Starts whichever of five levels the loaded scene index selects. For indices 1 to 5, Start turns
 * on that level's camera and helicopter, hides its controls, and schedules two calls 7 seconds
 * later: one hides the helicopter, the other enables the controls. For levels 2 to 5 that second
 * call also activates the level object. Any other index does nothing. Invoke finds its targets by
 * method name, so renaming a Deactivate or startLevel method means that step no longer runs.
 */
using UnityEngine;

public class PlayerFire1 : MonoBehaviour
{
	
    public GameObject currentlevel;
	
		
	public GameObject nextLevel;
			
	public GameObject lastLevel;
			
	public GameObject fourthLevel;
			
	public GameObject fifthLevel;
			
	public GameObject currentLevelControls;
			
	public GameObject nextLevelControls;
			
	public GameObject lastLevelControls;
			
	public GameObject fourthLevelControls;
			
	public GameObject fifthLevelControls;
			
	public GameObject currentLevelHeli;
			
	public  GameObject nextLevelHeli;
			
	public GameObject lastLevelHeli;
			
	public GameObject fourthLevelHeli;
			
	public GameObject fifthLevelHeli;
			
	public GameObject CameraSwitchingLevelOne;
			
	public GameObject CameraSwitchingLevelTwo;
			
	public GameObject CameraSwitchingLevelThree;
			
	public GameObject CameraSwitchingLevelfour;
			
	public GameObject CameraSwitchingLevelfive;
			
			
	 
		
		
	
	// Use this for initialization
	void Start ()
	{
			
		// Build index of the loaded scene, which picks the branch below.
		int currentLevel = Application.loadedLevel;
				
		
		if (currentLevel == 1)
		
		{
				
			CameraSwitchingLevelOne.SetActive (true);

			currentLevelControls.SetActive (false);
					
			// Only level one activates its level object here; the other levels do it in their
			// startLevel method.
			currentlevel.SetActive (true);
					
			currentLevelHeli.SetActive (true);
			
			// The helicopter stays visible for 7 seconds, and the controls appear at the same
			// moment it goes.
			Invoke ("DeactivateFirstHeli", 7);
					
			Invoke ("startLevel1", 7);
		
		} else if (currentLevel == 2) {
			
			CameraSwitchingLevelTwo.SetActive(true);
			
			nextLevelHeli.SetActive (true);
			
			nextLevelControls.SetActive (false);
			
			
			
			Invoke ("DeactivateSecondHeli", 7);
			
			Invoke ("startLevel2", 7);
			
		
		
		
	
		} else if (currentLevel == 3) {
			
			CameraSwitchingLevelThree.SetActive(true);
		
			lastLevelHeli.SetActive (true);
			
			lastLevelControls.SetActive(false);
	
	
			Invoke ("DeactivateThirdHeli", 7);
			
			Invoke ("startLevel3", 7);
			
		
		 } else if (currentLevel == 4) {
			
			 CameraSwitchingLevelfour.SetActive(true);
			
			 fourthLevelHeli.SetActive (true);
			
			 fourthLevelControls.SetActive(false);
	
	
			 Invoke ("DeactivatefourthHeli", 7);
			 
			 Invoke ("startLevel4", 7);
			
			
			} else if (currentLevel == 5) {
			
			 CameraSwitchingLevelfive.SetActive(true);
			
			 fifthLevelHeli.SetActive (true);
			
			 fifthLevelControls.SetActive(false);
	
	
			 Invoke ("DeactivatefifthHeli", 7);
			 
			 Invoke ("startLevel5", 7);
		
		}
	
	}

	public void DeactivateFirstHeli ()
	{
		
		currentLevelHeli.SetActive (false);

	}

	public void DeactivateSecondHeli ()
	{
		
		nextLevelHeli.SetActive (false);
	}

	public void DeactivateThirdHeli ()
	{
				
		lastLevelHeli.SetActive (false);
	}

	public void DeactivatefourthHeli ()
	{
				
		fourthLevelHeli.SetActive (false);
	}

	public void DeactivatefifthHeli ()
	{
				
		fifthLevelHeli.SetActive (false);
	}

	public void startLevel1 ()
	{
		
		// Level one needs only its controls, because Start already activated currentlevel.
		currentLevelControls.SetActive (true);
		
	}

	public void startLevel2 ()
	{
				
		// The level object and its controls appear together, after the helicopter intro.
		nextLevel.SetActive (true);
				
		nextLevelControls.SetActive (true);
		
	}

	public void startLevel3 ()
	{
				
		lastLevel.SetActive (true);
				
		lastLevelControls.SetActive (true);
				
	}

	public void startLevel4 ()
	{
				
		fourthLevel.SetActive (true);
		
		fourthLevelControls.SetActive (true);
		
	}

	public void startLevel5 ()
	{
				
		fifthLevel.SetActive (true);
		
		fifthLevelControls.SetActive (true);
		
	}

	// Update is called once per frame
	void Update ()
	{
	}

	public void Main ()
	{
	}
}
