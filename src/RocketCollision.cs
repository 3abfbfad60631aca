using UnityEngine;

public class RocketCollision : MonoBehaviour
{
	
	/// <summary>
	/// On contact with Metal or Player this destroys whichever "Rocket(Clone)" Find returns first,
	/// which need not be this object.
	/// </summary>
	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.tag == "Metal") {
			Destroy (GameObject.Find ("Rocket(Clone)"));
		}
		
		if (collision.gameObject.tag == "Player") {
			Destroy (GameObject.Find ("Rocket(Clone)"));
			// This sets the static flag shared by every RocketSoldierAI.
			RocketSoldierAI.isRocketFire = true;
		}
	}

	public void Main ()
	{
	}
}
