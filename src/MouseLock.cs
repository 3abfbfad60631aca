/*
 * Turns the object from drags while the game is not paused. In the Windows editor the left mouse
 * button drives it, and on every other platform the first touch does. Either way the pointer must
 * be inside the left 85% of the screen. The yaw and pitch build up over drags, are clamped, and
 * are applied on top of the local rotation saved at Start. The axes setting picks both axes, yaw
 * only or pitch only.
 */
using System;
using UnityEngine;

[Serializable]
public class MouseLock : MonoBehaviour
{
    /// <summary>
    /// Chooses which angles a drag changes: both, only yaw (X) or only pitch (Y).
    /// </summary>
    public enum RotationAxes { MouseXAndY, MouseX, MouseY }
    public RotationAxes axes;
    public float sensitivityX;
    public float sensitivityY;
    public float minimumX;
    public float maximumX;
    public float minimumY;
    public float maximumY;
    /// <summary>
    /// The accumulated angles persist between drags, so each new drag carries on from where the
    /// last one ended.
    /// </summary>
    public float rotationX;
    public float rotationY;
    public Quaternion originalRotation;
    private Rect rectRotate;
    public MouseLock()
    {
        this.axes = RotationAxes.MouseXAndY;
        this.sensitivityX = 0.2f;
        this.sensitivityY = 0.2f;
        this.minimumX = -360;
        this.maximumX = 360.0f;
        this.minimumY = -20.0f;
        this.maximumY = 20.0f;

    }
    public virtual void Update()
    {
        // Sensitivity is overwritten every frame, even while paused, so the 0.2 constructor
        // defaults only matter until the first Update.
        sensitivityX = GameManager.Sliderval;
        sensitivityY = GameManager.Sliderval;
        if (!GameManager.isPause)
        {
            // Only the Windows editor uses the mouse path; any other platform falls through to the
            // touch branch.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                if (this.rectRotate.Contains(Input.mousePosition) && Input.GetMouseButton(0))
                {
                    if (this.axes == RotationAxes.MouseXAndY)
                    {
                        rotationX = rotationX + (Input.GetAxis("Mouse X") * this.sensitivityX);
                        this.rotationY = this.rotationY + (Input.GetAxis("Mouse Y") * this.sensitivityY);
                        // Example: a rotationY of 19.5 plus a Mouse Y of 5 at sensitivity 0.2
                        // gives 20.5, which is clamped to the maximum of 20.
                        this.rotationX = this.ClampAngle(this.rotationX, this.minimumX, this.maximumX);
                        this.rotationY = this.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
                        Quaternion xQuaternion = Quaternion.AngleAxis(this.rotationX, Vector3.up);
                        // Turning about -right means a positive rotationY, from an upward drag,
                        // tilts the view up.
                        Quaternion yQuaternion = Quaternion.AngleAxis(this.rotationY, -Vector3.right);
                        // Yaw is composed before pitch, so the pitch turns about the already yawed
                        // right axis and the view does not roll.
                        this.transform.localRotation = this.originalRotation * xQuaternion * yQuaternion;
                    }
                    else
                    {
                        if (this.axes == RotationAxes.MouseX)
                        {
                            this.rotationX = rotationX + (Input.GetAxis("Mouse X") * this.sensitivityX);
                            Quaternion xQuaternion = Quaternion.AngleAxis(this.rotationX, Vector3.up);
                            this.transform.localRotation = this.originalRotation * xQuaternion;
                        }
                        else
                        {
                            this.rotationY = this.rotationY + (Input.GetAxis("Mouse Y") * this.sensitivityY);
                            this.rotationY = this.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
                            Quaternion yQuaternion = Quaternion.AngleAxis(-this.rotationY, Vector3.right);
                            this.transform.localRotation = this.originalRotation * yQuaternion;
                        }
                    }
                }

            }

            #region Android Mouse Movement
            else if (Input.touchCount > 0 && this.rectRotate.Contains(Input.GetTouch(0).position))
            {
                // deltaPosition is the pixels the touch moved since the last frame; a 10 px drag
                // at sensitivity 0.2 turns 2 degrees.
                if (this.axes == RotationAxes.MouseXAndY)
                {
                    rotationX += Input.GetTouch(0).deltaPosition.x * this.sensitivityX;
                    this.rotationY += Input.GetTouch(0).deltaPosition.y * this.sensitivityY;
                    this.rotationX = this.ClampAngle(this.rotationX, this.minimumX, this.maximumX);
                    this.rotationY = this.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
                    Quaternion xQuaternion = Quaternion.AngleAxis(this.rotationX, Vector3.up);
                    Quaternion yQuaternion = Quaternion.AngleAxis(this.rotationY, -Vector3.right);
                    this.transform.localRotation = this.originalRotation * xQuaternion * yQuaternion;
                }
                else
                {
                    if (this.axes == RotationAxes.MouseX)
                    {
                        this.rotationX += Input.GetTouch(0).deltaPosition.x * this.sensitivityX;
                        this.rotationX = this.ClampAngle(this.rotationX, this.minimumX, this.maximumX);
                        Quaternion xQuaternion = Quaternion.AngleAxis(this.rotationX, Vector3.up);
                        this.transform.localRotation = this.originalRotation * xQuaternion;
                    }
                    else
                    {
                        this.rotationY += Input.GetTouch(0).deltaPosition.y * this.sensitivityY;
                        this.rotationY = this.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
                        Quaternion yQuaternion = Quaternion.AngleAxis(-this.rotationY, Vector3.right);
                        this.transform.localRotation = this.originalRotation * yQuaternion;
                    }
                }
            }
        }
        # endregion
    }
    public virtual void Start()
    {
        // Make the rigid body not change rotation
        if (this.rigidbody)
            this.rigidbody.freezeRotation = true;
        // This is captured once, and every later rotation is built relative to it.
        this.originalRotation = this.transform.localRotation;
        // Screen may not be read in the constructor, so the rectangle takes the size at Start; at
        // 1000 px wide it covers x below 850.
        this.rectRotate = new Rect(0, 0, Screen.width - Screen.width * 0.15f, Screen.height);
    }
    /// <summary>
    /// Wraps the angle by one turn and then clamps it: -370 becomes -10, which stays -10 within
    /// -20..20.
    /// </summary>
    public virtual float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360F)
            angle += 360F;
        if (angle > 360F)
            angle -= 360F;
        return Mathf.Clamp(angle, min, max);
    }

}
