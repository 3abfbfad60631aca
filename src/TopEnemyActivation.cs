/*
 * Enables stairSoldier and disables soldierAI at Start, then after 3.2 seconds swaps the two,
 * handing control from the stair behaviour to the ground behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class TopEnemyActivation : MonoBehaviour
{
    public StairSoldierAI stairSoldier;
    public SoldierAI soldierAI;
    public virtual void Start()
    {
        this.stairSoldier.enabled = true;
        this.soldierAI.enabled = false;
        Invoke("delayInvoke", 3.2F);
    }
    public virtual void delayInvoke()
    {
        this.stairSoldier.enabled = false;
        this.soldierAI.enabled = true;
    }
    public virtual void Update()
    {
    }
}
