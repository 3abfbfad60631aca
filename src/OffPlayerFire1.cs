using UnityEngine;

/// <summary>
/// Holds enemy2 and a PlayerFire1, and Update only polls whether enemy2 is active.
/// </summary>
public class OffPlayerFire1 : MonoBehaviour
{
	
	
	public GameObject enemy2;
	public PlayerFire1 plaerfire1;

	// Use this for initialization
	void Start ()
	{		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (enemy2.activeInHierarchy == false){
		
		
		}
		
		
		
		
	}

	public void Main ()
	{
	}
}
