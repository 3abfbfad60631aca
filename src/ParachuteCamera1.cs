/*
 * Hides CameraPlayer at Start, shows it at 2 seconds and hides it again at 6, which gives a four
 * second view. The remaining methods switch CameraParachute on or off and are not called here.
 */
using System;
using UnityEngine;

[Serializable]
public class ParachuteCamera1 : MonoBehaviour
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
