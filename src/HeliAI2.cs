/*
 * Moves the object each frame toward a hover point verticalDistance above target. Start uses timed
 * Invokes to drive two static flags that any class can read: heliArrival is true for the first 5
 * seconds, and heliEnemiesJumpOut turns true after 11 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliAI2 : MonoBehaviour
{
    public float verticalDistance;
    public float maxMovementSpeed;
    public Transform target;
    public GameObject helitarget;
    public GameObject rope;
    public GameObject SecondPoint;
    [NonSerialized]
    public static bool heliArrival,heliEnemiesJumpOut;
    public virtual void Start()
    {
        heliArrival = true;
        Invoke("EnemiesJumpOut",11F);
        Invoke("heliReadyToFly", 5);
        Invoke("ShouldInstantiateHeliEnemy", 5F);
    }

    // Update is called once per frame
    public virtual void Update()
    {

        // The step is a fraction of the remaining gap, so the heli slows as it nears the hover
        // point.
        Vector3 diffVector = this.target.position - this.transform.position;

        diffVector.y = diffVector.y - this.verticalDistance;

        // The step is clamped on its length, so the heli never moves faster than maxMovementSpeed.
        this.transform.position = this.transform.position + Vector3.ClampMagnitude(diffVector * Time.deltaTime, this.maxMovementSpeed * Time.deltaTime);

    }
    public virtual void heliReadyToFly()
    {
        heliArrival = false;
    }

    public virtual void HeliSecondPoint()
    {

    }
    public virtual void EnemiesJumpOut()
    {
        heliEnemiesJumpOut = true;
    }
    public virtual void ShouldInstantiateHeliEnemy()
    {

    }
}
