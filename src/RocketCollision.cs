using UnityEngine;

public class RocketCollision : MonoBehaviour
{
	
	/// <summary>
	/// On contact with Metal or Player this rocket is destroyed; one that reaches the player takes
	/// 1 health.
	/// </summary>
	void OnCollisionEnter (Collision collision)
	{
		if (collision.gameObject.tag == "Metal") {
			Destroy (gameObject);
		}
		
		if (collision.gameObject.tag == "Player") {
			Destroy (gameObject);
			GameManager.MAX_HEALTH -= 1;
			// This sets the static flag shared by every RocketSoldierAI.
			RocketSoldierAI.isRocketFire = true;
		}
	}

	public void Main ()
	{
	}
}
