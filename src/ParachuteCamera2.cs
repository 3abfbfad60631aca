/*
 * Hides CameraPlayer at Start, turns it on after 2 seconds and off after 6, so it shows for four
 * seconds. The other methods, which toggle CameraParachute, are not invoked here.
 */
using System;
using UnityEngine;

[Serializable]
public class ParachuteCamera2 : MonoBehaviour
{
    public GameObject CameraPlayer, CameraParachute;

    // Use this for initialization
    public virtual void Start()
    {
        CameraPlayer.SetActive(false);

        this.Invoke("SecondCamera", 2);
        this.Invoke("StopSecondCamera", 6);


    }

    // Update is called once per frame
    public virtual void Update()
    {

    }
    public virtual void FirstCamera()
    {
        CameraParachute.SetActive(false);
    }
    public virtual void SecondCamera()
    {
        CameraPlayer.SetActive(true);
    }
    public virtual void StopSecondCamera()
    {
        CameraPlayer.SetActive(false);
    }
    public virtual void FirstCameraOn()
    {
        CameraParachute.SetActive(true);
    }

    public virtual void FirstCameraOff()
    {
        CameraParachute.SetActive(false);
    }
}
