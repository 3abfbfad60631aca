/*
 * Drives an enemy soldier that walks toward the player and attacks when close. Each frame, unless
 * the game is paused or player health is gone, it turns toward the player and moves forward
 * through its rigidbody. Within attackDist it stops, faces the player and calls Attack. Attack
 * spawns a short-lived flame at posGo and casts a ray toward the object named "Capsule", draining
 * the shared GameManager.MAX_HEALTH when a Player-tagged collider is hit first. Start must run
 * before Update, because tempspeed holds the walking speed that is restored whenever the player
 * leaves range.
 */
using UnityEngine;

public class HeliSoldierAttackAI : MonoBehaviour
{
	
	
	/// <summary>
	/// Range at which the soldier stops walking and starts attacking; both distance checks in
	/// Update compare against it.
	/// </summary>
	public float attackDist = 0.1f;

	public Transform player;
	public Transform target;
	public Transform checkHitByEnemy;
	public AnimationClip moveAnim;
	public AnimationClip attackAnim;
	public AnimationClip idleAnim;
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public Transform model;

	private float tempspeed;

	public float localSpeed = 0.8f;
	public GameManager pauseCheck;
	public GameManager gameManager_var;
		
	public GameObject flame;
	
	public GameObject rocketPostion;
	public Transform  posGo;
	
	
	
	// Use this for initialization
	void Start ()
	{
		// Saves the inspector speed, because Update zeroes localSpeed in range and copies it back
		// from here afterwards.
		tempspeed = localSpeed;
		
		// The walk clip loops while moving; the attack clip plays once per Play call.
		model.animation [moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation [attackAnim.name].wrapMode = WrapMode.Once;
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (GameManager.isPause) {
			model.animation.Stop ();
		} else if (GameManager.MAX_HEALTH <= 0) {			
			// With player health at or below zero the soldier only idles, and neither moves nor
			// attacks.
			model.animation.Play (idleAnim.name);	
		
		} else {
		
		
			if (Vector3.Distance (model.position, player.position) <= attackDist) {
		
			} else {
				// While a death clip plays the soldier stays put and does not turn.
				if (model.animation.IsPlaying ("Daying_on_belt") || model.animation.IsPlaying ("Daying_squat")) {
					model.animation.Stop (moveAnim.name);	
				} else {
					// The turn covers deltaTime * 9 of the remaining angle each frame; at 60 fps
					// that is about 0.15 of the gap.
					model.rotation = Quaternion.Slerp (model.rotation, Quaternion.LookRotation (player.position - model.position), Time.deltaTime * 9); 
					
					model.eulerAngles = new Vector3 (0, model.eulerAngles.y, 0);
					// Forward step of localSpeed per second; at 0.8 and 60 fps that is about 0.013
					// units per frame.
					var speedVector = model.TransformDirection (0, 0, localSpeed);
					rigidbody.MovePosition (rigidbody.position + speedVector * Time.deltaTime);
					model.animation.Play (moveAnim.name);
				}
			}
		
		
			if (Vector3.Distance (model.position, player.position) <= attackDist) {
				// Looked up by name every frame the player is in range.
				target = GameObject.Find ("Player").transform; 
				var targetRotation = target.position - transform.position;
	
				// Scaling by 2 does not change the direction LookRotation gets.
				var rotation = Quaternion.LookRotation (targetRotation * 2.0f);
	
				checkHitByEnemy = GameObject.Find ("Capsule").transform;
	
				rotation.x = 0;
				rotation.z = 0;
				transform.rotation = rotation;
				localSpeed = 0;
				Attack ();
				// FreezeAll stops only what physics moves; MovePosition walks the soldier again once
				// the player is out of range and localSpeed is restored.
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		
			} else {	
				// Out of range, the attack clip drops to layer -2, below the walk clip.
				model.animation [attackAnim.name].layer = -2;
				localSpeed = tempspeed;
		
			}
		}
	}

	public void Attack ()
	{
		GameObject flame_Clone = null;
		if (!model.animation.IsPlaying (attackAnim.name) && 
			!model.animation.IsPlaying ("Daying_on_belt") &&
			 !model.animation.IsPlaying ("MRG_Daying_squat") &&
			!model.animation.IsPlaying ("Daying_squat")){
		    flame_Clone = (GameObject)Instantiate (flame, posGo.transform.position, posGo.transform.rotation);
		}	
		// Layer 1 lets the attack clip override the walk clip on the default layer.
		model.animation [attackAnim.name].layer = 1;
		model.animation.Play (attackAnim.name);
		Destroy (flame_Clone, 0.07f);
		animation.CrossFade (idleAnim.name, 0.2f);
		model.animation.Stop (idleAnim.name);
		// A soldier that is dying hits nothing.
		if (model.animation.IsPlaying ("Daying_on_belt") || model.animation.IsPlaying ("Daying_squat"))
			return;
		
		//-------------------RayCast script------------- 
		
		
		Vector3 rayDirection = checkHitByEnemy.transform.position - transform.position;
		
		RaycastHit hit;
		
		
		// Only the first collider on the ray counts, so anything between the soldier and the
		// player blocks the damage.
		if (Physics.Raycast (transform.position, rayDirection, out hit)) {

			if (hit.collider.tag == "Player") {
			
				// Attack runs every frame in range, so the damage is by time: a clear ray costs 4.8
				// health per second, 0.08 a frame at 60 fps.
				GameManager.MAX_HEALTH -= 4.8f * Time.deltaTime;
			
			
				// The reflected ray is drawn only in the editor's Scene view and does not affect
				// play.
				Vector3 inVectorz = hit.point - transform.position;
				Vector3 outVectorz = Vector3.Reflect (inVectorz, hit.normal);
				Debug.DrawLine (transform.position, hit.point, Color.red);
				Debug.DrawRay (hit.point, outVectorz, Color.green);
			
			
			}	
		
		}
	}

	public void Main ()
	{
	}
}
