/*
 * Times one marine's drop. The marine appears and plays its jump once at 1.5 s, and its parachute
 * opens at 3.5 s, raising drag from 15 to 25. The view moves to the parachute camera at 5 s and
 * back to the player camera at 7 s.
 */
using System;
using UnityEngine;

[Serializable]
public class cameraparachute : MonoBehaviour
{
    public GameObject CameraPlayer, CameraParachute, Parachute, marine;
    public virtual void Start()
    {
        this.marine.SetActive(false);
        // Drag 15 is set while the marine is still inactive, so its free fall starts with it.
        this.marine.rigidbody.drag = 15.0f;
        this.Invoke("enablePlayer", 1.5f);
        this.Parachute.SetActive(false);
        this.CameraParachute.SetActive(false);
        this.Invoke("Parachute_Active", 3.5f);
        this.Invoke("OnOffCamera", 5);
        this.Invoke("StopSecondCamera", 7);


    }

    // Update is called once per frame
    public virtual void Update()
    {

    }
    public virtual void Parachute_Active()
    {
        Parachute.SetActive(true);
        // Higher drag slows the fall once the parachute is open.
        marine.rigidbody.drag = 25.0f;
    }
    public virtual void OnOffCamera()
    {
        CameraPlayer.SetActive(false);
        CameraParachute.SetActive(true);
    }
    public virtual void StopSecondCamera()
    {
        // The player camera comes back as the parachute camera goes.
        CameraParachute.SetActive(false);
        CameraPlayer.SetActive(true);

    }
    public virtual void enablePlayer()
    {
        marine.SetActive(true);
        marine.animation.Play("Jump_Up0");
        marine.animation.wrapMode = WrapMode.Once;
    }

}
