/*
 * Drives a soldier that climbs toward player and then runs on the ground toward player2. While
 * climbUp is set and the soldier is beyond attackDist of player, it moves up its local y axis;
 * during a death clip it instead falls under gravity and is pushed along world -x. Once within
 * attackDist of player, climbUp is cleared and each frame it runs toward player2. Within
 * runDistance of player2 it faces the object named Player and calls Attack every frame. Pausing
 * stops all animation, and zero health plays idle.
 */
using System;
using UnityEngine;

[Serializable]
public class StairSoldierAI : MonoBehaviour
{
    public float attackDist;
    public float runDistance;
    public Transform player;
    public Transform player2;
    public Transform target;
    public Transform checkHitByEnemy;
    public AnimationClip moveAnim;
    public AnimationClip attackAnim;
    public AnimationClip idleAnim;
    public AnimationClip runAnim;
    public AudioClip zombieFootStep;
    public AudioClip zombieAttack1;
    public AudioClip zombieAttack2;
    public Transform model;
    private float tempspeed;
    public float localSpeed;
    public GameManager pauseCheck;
    public GameManager gameManager_var;
    /// <summary>
    /// Starts true from the constructor, and Update only ever clears it.
    /// </summary>
    public bool climbUp;
    public GameObject flame;
    public GameObject rocketPostion;
    public Transform posGo;
    public StairSoldierAI()
    {
        attackDist = 0.1f;
        runDistance = 0.1f;
        localSpeed = 0.8f;
        climbUp = true;
    }

    public virtual void Start()
    {
        this.tempspeed = this.localSpeed;
        this.model.animation[this.moveAnim.name].wrapMode = WrapMode.Loop;
        this.model.animation[this.attackAnim.name].wrapMode = WrapMode.Once;
    }

    public virtual void Update()
    {

        if (GameManager.isPause)
        {
            this.model.animation.Stop();

        }
        else
        {
            if (GameManager.MAX_HEALTH <= 0)
            {
                this.model.animation.Play(this.idleAnim.name);

            }
            else
            {
                {
                    if ((Vector3.Distance(this.model.position, this.player.position) <= this.attackDist) != true)
                    {
                        if (climbUp == true)
                        {
                            if ((this.model.animation.IsPlaying("Daying_on_belt")) || (this.model.animation.IsPlaying("Daying_squat")) || (this.model.animation.IsPlaying("Daying_on_back")))
                            {
                                this.model.rigidbody.useGravity = true;
                                // Applied every frame while a death clip plays, with gravity on,
                                // so the body falls and drifts along world -x.
                                this.model.rigidbody.AddForce(-10, 0, 0);
                                this.model.animation.Stop(this.moveAnim.name);
                            }
                            else
                            {
                                {
                                    this.model.rotation = Quaternion.Slerp(this.model.rotation, Quaternion.LookRotation(this.player.position - this.model.position), Time.deltaTime * 9);
                                    this.model.eulerAngles = new Vector3(0, this.model.eulerAngles.y, 0);
                                    // Moves along the local up axis at localSpeed, 0.8 units a
                                    // second by default, which makes the soldier climb.
                                    Vector3 translation_dir = this.model.TransformDirection(0, this.localSpeed, 0);
                                    this.rigidbody.MovePosition(this.rigidbody.position + translation_dir * Time.deltaTime);
                                    this.model.animation.Play(this.moveAnim.name);
                                }
                            }
                        }
                    }
                    #region ENEMIEs  DISTANCE
                    // Reaching player switches to running, for good once climbUp is cleared: Y
                    // position stays frozen while X and Z are free so the soldier can move on the
                    // ground.
                    if ((Vector3.Distance(this.model.position, this.player.position) > this.attackDist) != true || this.climbUp == false)
                    {
                        {
                            this.climbUp = false;
                            this.model.animation.Stop(this.moveAnim.name);
                            this.model.animation.Play(this.runAnim.name);
                            this.rigidbody.constraints = RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezePositionY;
                            // The soldier stops closing in once it is within attackDist of
                            // player2, but the run clip keeps playing until runDistance is
                            // reached.
                            if ((Vector3.Distance(this.model.position, this.player2.position) <= this.attackDist) != true)
                            {
                                this.model.rotation = Quaternion.Slerp(this.model.rotation, Quaternion.LookRotation(this.player2.position - this.model.position), Time.deltaTime * 9);
                                this.model.eulerAngles = new Vector3(0, this.model.eulerAngles.y, 0);
                                Vector3 translation_dir = this.model.TransformDirection(0, 0, this.localSpeed);
                                this.rigidbody.MovePosition(this.rigidbody.position + translation_dir * Time.deltaTime);
                            }
                        }
                        #region HIT PART  Fire//Attack
                        // With the defaults, runDistance and attackDist are both 0.1.
                        if ((Vector3.Distance(this.model.position, this.player2.position) > this.runDistance) != true)
                        {
                            // target and checkHitByEnemy are looked up by name every frame the
                            // soldier is in range.
                            target = GameObject.Find("Player").transform;
                            Vector3 dir = target.transform.position - transform.position;
                            Quaternion rotation = Quaternion.LookRotation(dir * 2f);
                            checkHitByEnemy = GameObject.Find("Capsule").transform;
                            rotation.x = 0;
                            rotation.z = 0;
                            transform.rotation = rotation;

                            this.localSpeed = 0;
                            this.model.animation.Stop(this.runAnim.name);
                            // Called every frame in range, unlike the 20 second queue in
                            // SoldierAI, which is why the damage inside is scaled by deltaTime.
                            Attack();
                            this.rigidbody.constraints = RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX;

                        }
                        else
                        {
                            // Out of runDistance again, the soldier runs at its saved speed.
                            this.localSpeed = this.tempspeed;
                        }
                        #endregion
                    }
                    #endregion
                }
            }
        }
    }
    public virtual void Attack()
    {
        GameObject flameClone = null;
        // A flame is spawned only when neither the attack clip nor any death clip is already
        // playing.
        if ((this.model.animation.IsPlaying(this.attackAnim.name) != true) && (this.model.animation.IsPlaying("Daying_on_belt") != true) && (this.model.animation.IsPlaying("MRG_Daying_squat") != true) && (this.model.animation.IsPlaying("Daying_squat") != true))
        {
            flameClone = (GameObject)Instantiate(this.flame, this.posGo.transform.position, this.posGo.transform.rotation);

        }

        this.model.animation[this.attackAnim.name].layer = 1;
        this.model.animation.Play(this.attackAnim.name);

        Destroy(flameClone, 0.07f);
        this.animation.CrossFade(this.idleAnim.name, 0.2f);
        this.model.animation.Stop(this.idleAnim.name);
        // A soldier that is dying hits nothing.
        if ((this.model.animation.IsPlaying("Daying_on_belt")) || (this.model.animation.IsPlaying("Daying_squat")) || (this.model.animation.IsPlaying("Daying_on_back")))
            return;
        Vector3 dir = this.checkHitByEnemy.transform.position - this.transform.position;
        RaycastHit hit;

        // The ray has no length limit and stops at the first collider it meets, so only an
        // unblocked line to Capsule can hurt the Player.
        if (Physics.Raycast(this.transform.position, dir, out hit))
        {
            if (hit.collider.tag == "Player")
            {
                // Attack runs each frame here, so the damage is by time: 4.8 health a second, 0.08 a
                // frame at 60 fps.
                GameManager.MAX_HEALTH -= 4.8f * Time.deltaTime;

                Vector3 pos = hit.point - this.transform.position;
                Vector3 newDir = Vector3.Reflect(pos, hit.normal);
                Debug.DrawLine(this.transform.position, hit.point, Color.red);
                Debug.DrawRay(hit.point, newDir, Color.green);

            }

        }

    }

}
