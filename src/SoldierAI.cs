/*
 * Drives an enemy soldier while the game is not paused and GameManager.MAX_HEALTH is above zero.
 * Beyond attackDist it turns toward player and walks forward. Within attackDist it faces target,
 * stops, and queues Attack every 20 seconds. Attack spawns a brief flame, plays the attack clip
 * and raycasts toward an object named Capsule, taking 0.2 from the shared health on a Player hit.
 * Pausing stops all animation, and zero health switches to idle and mutes EnemyFireSound, which
 * Start also mutes for its first 3 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class SoldierAI : MonoBehaviour
{
    public GameManager gamemanger;
    public float attackDist;
    [NonSerialized]
    public static bool isBloodDraw;
    public GameObject FireEfect;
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
    /// <summary>
    /// Holds the walking speed from Start, so localSpeed can be zeroed in range and restored when
    /// the soldier leaves it.
    /// </summary>
    private float tempspeed;
    public float localSpeed;
    public GameManager pauseCheck;
    public GameManager gameManager_var;
    public GameObject flame;
    public GameObject rocketPostion;
    public Transform posGo;
    public SoldierAI()
    {
        attackDist = 0.1f;
        localSpeed = 0.8f;
    }
    public virtual System.Collections.IEnumerator Start()
    {   
        FireEfect.SetActive(false);
        isBloodDraw = false;
        this.tempspeed = this.localSpeed;
        // The walk clip loops while the soldier approaches; the attack clip plays once per call.
        this.model.animation[this.moveAnim.name].wrapMode = WrapMode.Loop;
        this.model.animation[this.attackAnim.name].wrapMode = WrapMode.Once;
        Invoke("EnemySound", 3);
        // The sound stays muted until EnemySound runs 3 seconds later.
        GameObject.Find("EnemyFireSound").audio.mute = true;
        // When isPlayerAttack is true at start, this loop never ends and the fire effect keeps blinking.
        if(GameManager.isPlayerAttack==true)
        {   while(true)
           {
               FireEfect.SetActive(true);
               yield return new WaitForSeconds(0.7f);
               FireEfect.SetActive(false);

               yield return new WaitForSeconds(0.7f);

           }
        }
    }
    public virtual void Update()
    {
        this.rigidbody.constraints = RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX;

        if (GameManager.isPause)
        {
            this.model.animation.Stop();

        }
        else
        {
            if (GameManager.MAX_HEALTH <= 0)
            {
                this.model.animation.Play(this.idleAnim.name);
                GameObject.Find("EnemyFireSound").audio.mute = true;
            }
            else
            {
                {
                    // The test is true when the soldier is farther than attackDist; a playing
                    // death clip stops the walk instead of moving.
                    if ((Vector3.Distance(this.model.position, this.player.position) <= this.attackDist) != true)
                    {
                        if ((this.model.animation.IsPlaying("Daying_on_belt")) || (this.model.animation.IsPlaying("Daying_squat")))
                        {
                            this.model.animation.Stop(this.moveAnim.name);
                        }
                        else
                        {
                            {
                                // A Slerp factor of deltaTime times 9 covers 15% of the remaining
                                // turn per frame at 60 fps.
                                this.model.rotation = Quaternion.Slerp(this.model.rotation, Quaternion.LookRotation(this.player.position - this.model.position), Time.deltaTime * 9);
                                // Pitch and roll are zeroed so the soldier stays upright while it
                                // turns.
                                this.model.eulerAngles = new Vector3(0, this.model.eulerAngles.y, 0);
                                // Forward at localSpeed units a second, 0.8 by default, scaled by
                                // frame time on the next line.
                                Vector3 translation_dir = this.model.TransformDirection(0, 0, this.localSpeed);
                                this.rigidbody.MovePosition(this.rigidbody.position + translation_dir * Time.deltaTime);
                                this.model.animation.Play(this.moveAnim.name);
                            }
                        }

                    }
                    #region HIT PART  Fire//Attack
                    // Inside attackDist the soldier faces the target, stops, and queues Attack for
                    // 20 seconds later unless one is already queued.
                    if ((Vector3.Distance(this.model.position, this.player.position) > this.attackDist) != true)
                    {
                        Vector3 dir = target.transform.position - transform.position;
                        Quaternion rotation = Quaternion.LookRotation(dir * 2f);
                        // Attack raycasts toward this scene object, so it must be set before the
                        // first queued Attack runs.
                        checkHitByEnemy = GameObject.Find("Capsule").transform;
                        rotation.x = 0;
                        rotation.z = 0;
                        transform.rotation = rotation;

                        // The soldier stops walking here; the else branch below restores tempspeed
                        // once it is out of range.
                        this.localSpeed = 0;
                        // One Attack at a time is queued, so a soldier in range attacks every 20
                        // seconds.
                        if (!IsInvoking("Attack"))
                            Invoke("Attack", 20);
                        this.rigidbody.constraints = RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX;

                    }
                    else//otherwise skeleton approaches player
                    {
                        // Layer -1 puts the attack clip below the walk clip, so walking wins while
                        // the soldier approaches.
                        this.model.animation[this.attackAnim.name].layer = -1;
                        this.localSpeed = this.tempspeed;
                    }
                }
            }

        }
        #endregion

    }
    /// <summary>
    /// Spawns a short-lived flame unless an attack or death animation is playing, then, unless the
    /// soldier is dying, raycasts toward checkHitByEnemy and takes 0.2 health on a Player hit.
    /// </summary>
    public virtual void Attack()
    {
        isBloodDraw = true;
        GameObject flameClone = null;
        // A flame is spawned only when neither the attack clip nor any death clip is already
        // playing.
        if ((this.model.animation.IsPlaying(this.attackAnim.name) != true) && (this.model.animation.IsPlaying("Daying_on_belt") != true) && (this.model.animation.IsPlaying("MRG_Daying_squat") != true) && (this.model.animation.IsPlaying("Daying_squat") != true))
        {
            flameClone = (GameObject)Instantiate(this.flame, this.posGo.transform.position, this.posGo.transform.rotation);

        }

        // Layer 1 lets the attack clip override the walk clip on the default layer.
        this.model.animation[this.attackAnim.name].layer = 1;
        this.model.animation.Play(this.attackAnim.name);
        // flameClone stays null when no flame was made.
        Destroy(flameClone, 0.07f);
        this.animation.CrossFade(this.idleAnim.name, 0.2f);
        this.model.animation.Stop(this.idleAnim.name);
        // A soldier that is dying hits nothing.
        if ((this.model.animation.IsPlaying("Daying_on_belt")) || (this.model.animation.IsPlaying("Daying_squat")))
            return;
        Vector3 dir = this.checkHitByEnemy.transform.position - this.transform.position;
        RaycastHit hit;

        // The ray has no length limit and stops at the first collider, so anything between the
        // soldier and Capsule blocks the hit.
        if (Physics.Raycast(this.transform.position, dir, out hit))
        {
            if (hit.collider.tag == "Player")
            {
                // A fixed amount per hit: five hits take 1.0 from the shared health.
                GameManager.MAX_HEALTH -= 0.2f;

                Vector3 pos = hit.point - this.transform.position;
                Vector3 newDir = Vector3.Reflect(pos, hit.normal);
                Debug.DrawLine(this.transform.position, hit.point, Color.red);
                Debug.DrawRay(hit.point, newDir, Color.green);

            }

        }

    }

    /// <summary>
    /// Invoked 3 seconds after Start, this lifts the mute set there.
    /// </summary>
    public virtual void EnemySound()
    {
        GameObject.Find("EnemyFireSound").audio.mute = false;

    }
}
