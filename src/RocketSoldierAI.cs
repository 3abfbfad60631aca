using UnityEngine;

/// <summary>
/// Runs toward the player, and within attackDist stops and fires a cloned rocket every 10 s through
/// InvokeRepeating.
/// </summary>
public class RocketSoldierAI : MonoBehaviour
{
	
	public float attackDist = 5;

	private float tempspeed;

	public float localSpeed = 9;

	public AnimationClip moveAnim;
	public AnimationClip attackAnim;
	public AnimationClip dieAnim;
	public AnimationClip IdleAnim;

	GameObject rocket;

	private GameObject rocketObject;

	private GameObject rocketClone;
	public GameObject rocketPostion;



	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;


	public Transform target;	
	public Transform model;		
	public Transform player;	

	bool isZombieHit = false;
	bool isZombieRun = false;

	public static bool isZombieHitPlayer;
	bool isRocketInstantiate = false;
	bool isRigidBodyAdd = false;
	public static bool isRocketFire;
	bool isAttackAnimationStart = false;

	/// <summary>
	/// The static constructor runs once, so these flags are not reset on a scene load.
	/// </summary>
	static RocketSoldierAI ()
	{
		isZombieHitPlayer = false;
		isRocketFire = false;
	}

	public void Start ()
	{
		
		tempspeed = localSpeed;
		model.animation [moveAnim.name].wrapMode = WrapMode.Loop;
		
		model.animation [attackAnim.name].wrapMode = WrapMode.Once;

		model.animation [IdleAnim.name].wrapMode = WrapMode.Once;
		
		// Find returns null when no such object exists, and this line then throws. A trail time of
		// 0 hides the rocket's trail until Anim sets it to 0.3.
		Component[]  bulletEffectTransforms = GameObject.Find ("Marine_Troop_RocketGun(Clone)").GetComponentsInChildren (typeof(Transform));
		
		foreach (Transform bulletEffectTransform in bulletEffectTransforms) {
			if (bulletEffectTransform.gameObject.name == "Rocket")
				((TrailRenderer)bulletEffectTransform.gameObject.GetComponent (typeof(TrailRenderer))).time = 0.0f;
		}
		

	}

	public void Update ()
	{
		
		if (GameManager.isPause == true) {
			
			model.animation.Play (IdleAnim.name);
			// Cancelling Anim and clearing the flag makes the 10 s cycle restart on the first
			// Attack after unpausing.
			CancelInvoke ("Anim");
			isAttackAnimationStart = false;
		} else if (GameManager.MAX_HEALTH <= 0) {
			
		
       		
		} else {
		
		// Vector3.Distance(model.position, player.position) returns the 
		// current distance between the model and the player.
		
			if (Vector3.Distance (model.position, player.position) <= attackDist) {
				
			
		
			} else {
			
				// A soldier stops walking while it plays its own death animation.
				if (model.animation.IsPlaying ("MRG_Daying_squat")) {
					model.animation.Stop (moveAnim.name);	
				} else {
				
					isZombieHitPlayer = false;
				
					// look at the player
					model.rotation = Quaternion.Slerp (model.rotation, Quaternion.LookRotation (player.position - model.position), Time.deltaTime * 9); 
					// slerp = spherical interpolate
					// as time progresses, the model will look towards the
					// player from current rotation
					// forcing the zombie to look at the player constantly,
					// while the player is also moving.
					// Time.deltaTime changes its value
					// according the the frame rate because it compensates
					// for the time between frames.

					// zero out the x and z rotation - don't want the model to pitch forward
					model.eulerAngles = new Vector3 (0, model.eulerAngles.y, 0);
				
					// RigidBody.MovePosition arguments
					// (v1, v2, v3) -> (x axis, y axis, z axis)
				
					var speedVector = model.TransformDirection (0, 0, localSpeed);
					rigidbody.MovePosition (rigidbody.position + speedVector * Time.deltaTime);
				

					model.animation.Play (moveAnim.name);
					// isZombieRun is never set back to false, so the footstep plays only once, 0.1
					// s after the first move.
					if (isZombieRun == false) {
					
						isZombieRun = true;
						Invoke ("ZombieRun", 0.1f);
					
					}
				
					
				

				}
			
			}


		
			if (Vector3.Distance (model.position, player.position) <= attackDist) {
            
			
			
				target = GameObject.Find ("Player").transform; 


			
			
			
			
			
			
			
				localSpeed = 0;
				Attack ();
			
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			
			
			
						
		
			} else {
			

				model.animation [attackAnim.name].layer = -1;
				localSpeed = tempspeed;

			
			}
		
		}
	}

	public void HideRocket ()
	{
		Destroy (rocketClone);
	}

	public void Attack ()
	{
	
	// look at the player
		var targetRotation = target.position - transform.position;
	
		var rotation = Quaternion.LookRotation (targetRotation * 2.0f);
	
	

		rotation.x = 0;
		rotation.z = 0;
		transform.rotation = rotation;

	
		// InvokeRepeating fires at once and then every 10 s; the flag stops a new repeat from
		// being added on every frame in range.
		if (isAttackAnimationStart == false) {
			InvokeRepeating ("Anim", 0, 10.0f);
			isAttackAnimationStart = true;
		}
	}

	public void ZombieHitPlayer ()
	{
	
		int randomNumber = Random.Range (0, 2);
		if (randomNumber == 0) {
			audio.PlayOneShot (zombieAttack1, 2.0f);
		} else {
			audio.PlayOneShot (zombieAttack2, 2.0f);
		}
	
	}

	public void ZombieRun ()
	{
	
		audio.PlayOneShot (zombieFootStep, 5.0f);
	
	
	}

	public void Anim ()
	{
				
		// While the death animation plays, no rocket fires and isRocketFire is cleared.
		if (animation.IsPlaying (dieAnim.name)) {
			isRocketFire = false;
	
		} else {
			Component[]  bulletEffectTransforms = GameObject.Find ("Marine_Troop_RocketGun(Clone)").GetComponentsInChildren (typeof(Transform));
				
			foreach (Transform bulletEffectTransform in bulletEffectTransforms) {
				if (bulletEffectTransform.gameObject.name == "Rocket") {
						
					bulletEffectTransform.gameObject.active = true;
						
					// Physics is added to the template rocket only once, so every clone copies its
					// Rigidbody and BoxCollider.
					if (isRigidBodyAdd == false) {
					
						bulletEffectTransform.gameObject.AddComponent (typeof(Rigidbody));
		
						bulletEffectTransform.gameObject.AddComponent (typeof(BoxCollider));
		
						bulletEffectTransform.gameObject.tag = "Rocket";
						
						bulletEffectTransform.rigidbody.mass = 2; 	
		
						bulletEffectTransform.rigidbody.useGravity = false;
						
						((TrailRenderer)bulletEffectTransform.gameObject.GetComponent (typeof(TrailRenderer))).time = 0.3f;
			
			
						isRigidBodyAdd = true;
					}
					// isRocketInstantiate is never set true here, so each Anim call clones a
					// rocket; RocketCollision takes 1 health when one reaches the player.
					if (isRocketInstantiate == false) {

						rocketObject = bulletEffectTransform.gameObject;
						rocketObject.transform.localScale = new Vector3 (0.5f, 0.4f, 0.3f);
						rocketClone = (GameObject)Instantiate (rocketObject, rocketPostion.transform.position, rocketPostion.transform.rotation);

						// A clone with no Rigidbody is destroyed at once.
						if (rocketClone.rigidbody) {
							// The force is in the soldier's local space: 500 forward, 100 up and
							// 10 to the left.
							rocketClone.rigidbody.AddForce (transform.TransformDirection (new Vector3 (-10, 100, 500)));
							model.animation.Stop (moveAnim.name);
							model.animation [attackAnim.name].layer = 2;
							model.animation.Play (attackAnim.name);
							Invoke ("HideRocket", 2);
					
						} else {
					
					
							Destroy (rocketClone.gameObject);
						}

					}
					// The template is moved far from the gun after cloning, so it stays active but
					// out of view.
					bulletEffectTransform.gameObject.transform.localPosition = new Vector3 (100, 100.294334f, 100);
				}
			}
		
		
		}
	
	}

	public void Main ()
	{
	}




}
