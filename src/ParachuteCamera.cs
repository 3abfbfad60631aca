/*
 * Runs a repeating drop of three marines. Start hides the marines, their parachutes and the
 * parachute camera, then shows each marine at 1.5, 4.5 and 7.5 s and opens their parachutes at 4,
 * 7 and 10 s. A marine falls with drag 13, which rises to 20 once its parachute opens. The static
 * tim counts seconds; past 14, Update hides everything, moves the marines back to PositionObject
 * and schedules the same sequence one second earlier.
 */
using System;
using UnityEngine;

[Serializable]
public class ParachuteCamera : MonoBehaviour
{
    public GameObject CameraPlayer,CameraParachute,Parachute,Parachute1,Parachute2;
    public GameObject marine,marine1,marine2,PositionObject;
    [NonSerialized]
    public static float tim=0;
    public GameObject respawnPoint;

    // Use this for initialization
    public virtual void Start()
    {
        // tim is static, so a new scene starts it again from 0.
        tim = 0;
        this.marine.SetActive(false);
        this.marine1.SetActive(false);
        this.marine2.SetActive(false);
        this.Invoke("enablePlayer", 1.5f);
        this.Invoke("enablePlayer1", 4.5f);
        this.Invoke("enablePlayer2", 7.5f);
        this.Parachute.SetActive(false);
        this.Parachute1.SetActive(false);
        this.Parachute2.SetActive(false);
        this.CameraParachute.SetActive(false);
        this.Invoke("Parachute_Active", 4);
        this.Invoke("Parachute_Active1", 7);
        this.Invoke("Parachute_Active2", 10);


    }

    // Update is called once per frame
    public virtual void Update()
    {
        tim = tim + Time.deltaTime;
        // resetParatroopers sets tim back to 0, so this fires once per cycle, about every 14
        // seconds.
        if (tim >14)       
        {   resetParatroopers();
           resetPositions();
           
        }
    }
    public virtual void Parachute_Active()
    {
        Parachute.SetActive(true);
        // Raising drag from 13 to 20 slows the fall once the chute is open.
        marine.rigidbody.drag = 20.0f;
    }
    public virtual void Parachute_Active1()
    {
        Parachute1.SetActive(true);
        marine1.rigidbody.drag = 20.0f;
    }
    public virtual void Parachute_Active2()
    {
        Parachute2.SetActive(true);
        marine2.rigidbody.drag = 20.0f;
    }
    public virtual void OnOffCamera()
    {
        CameraPlayer.SetActive(false);
        CameraParachute.SetActive(true);
    }
    public virtual void StopSecondCamera()
    {
        CameraParachute.SetActive(false);
        CameraPlayer.SetActive(true);

    }
    public virtual void enablePlayer()
    {
        // Drag is set before the marine is activated, so the fall starts with it.
        marine.rigidbody.drag = 13.0f;
        marine.SetActive(true);
        marine.animation.Play("Jump_Up0");
        // WrapMode.Once makes the jump clip play a single time.
        marine.animation.wrapMode = WrapMode.Once;
    }
    public virtual void enablePlayer1()
    {
        marine1.rigidbody.drag = 13.0f;
        marine1.SetActive(true);
        marine1.animation.Play("Jump_Up0");
        marine1.animation.wrapMode = WrapMode.Once;
    }
    public virtual void enablePlayer2()
    {
        marine2.rigidbody.drag = 13.0f;
        marine2.SetActive(true);
        marine2.animation.Play("Jump_Up0");
        marine2.animation.wrapMode = WrapMode.Once;
    }
    public virtual void resetParatroopers()
    {   tim = 0;
        marine.SetActive(false);
        marine1.SetActive(false);
        marine2.SetActive(false);
        Parachute.SetActive(false);
        Parachute1.SetActive(false);
        Parachute2.SetActive(false);
    }
    /// <summary>
    /// Every step is one second earlier than in Start: for example, the first marine appears at 0.5
    /// s instead of 1.5 s and its chute opens at 3 s instead of 4 s.
    /// </summary>
    public virtual void resetPositions()
    {
        marine.transform.position = PositionObject.transform.position;
        Invoke("enablePlayer", 0.5f);
        this.Parachute.SetActive(false);
        Invoke("Parachute_Active", 3);
        marine1.transform.position = PositionObject.transform.position;
        Invoke("enablePlayer1", 3.5f);
        this.Parachute1.SetActive(false);
        Invoke("Parachute_Active1", 6);
        marine2.transform.position = PositionObject.transform.position;
        Invoke("enablePlayer2", 6.5f);
        this.Parachute2.SetActive(false);
        Invoke("Parachute_Active2", 9);
       
       
    }
}
