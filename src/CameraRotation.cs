/*
 * Orbits the camera around target after each frame's updates, at a distance the scroll wheel
 * changes within distanceMin and distanceMax. Start reads the starting yaw and pitch from the
 * transform. LateUpdate then drifts the yaw by a fixed step each frame, clamps the pitch and puts
 * the camera behind the target along the rotated view. calibrateAccelerometer stores an inverse
 * tilt matrix that getAccelerometer applies to later readings.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Key Mouse Orbit")]
public class CameraRotation : MonoBehaviour
{
    public Transform target;
    public float distanceMin;
    public float distanceMax;
    private float distanceInitial;
    public int yMinLimit;
    public int yMaxLimit;
    /// <summary>
    /// x is yaw and y is pitch, both in degrees, taken from the transform's euler angles at Start.
    /// </summary>
    private float x, y;
    private float distanceCurrent;
    bool left, right;
    private Matrix4x4 calibrationMatrix;
    public CameraRotation()
    {
        this.distanceMin = 10;
        this.distanceMax = 15;
        this.distanceInitial = 12.5f;
        this.yMinLimit = -40;
        this.yMaxLimit = 80;
    }
    public virtual void Start()
    {
        calibrateAccelerometer();
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;
        distanceCurrent = distanceInitial;
        // Make the rigid body not change rotation
        if (this.rigidbody)
            this.rigidbody.freezeRotation = true;
    }
    public virtual void LateUpdate()
    {
        if (!GameManager.isPause)
        {
            if (this.target)
            {
                // The step is per frame, not scaled by deltaTime, so the turn speed follows the
                // frame rate: 0.08 degrees a frame is 4.8 degrees a second at 60 fps.
                if (right)
                    x += 0.1f;
                else if (left)
                    x -= 0.1f;
                else
                    x -= 0.08f;
                // Scrolling with a positive axis value brings the camera closer: 12.5 minus 0.1
                // gives 12.4, then the value is clamped to 10..15.
                this.distanceCurrent = this.distanceCurrent - Input.GetAxis("Mouse ScrollWheel");
                this.distanceCurrent = Mathf.Clamp(this.distanceCurrent, this.distanceMin, this.distanceMax);
                this.y = ClampAngle(this.y, this.yMinLimit, this.yMaxLimit);
                Quaternion rotation = Quaternion.Euler(this.y, this.x, 0);
                // The offset (0, 0, -distance) is rotated into the view direction, so the camera
                // sits distance units behind the target and looks at it.
                Vector3 position = rotation * new Vector3(0f, 0.0f, -this.distanceCurrent) + this.target.transform.position;
                this.transform.rotation = rotation;
                this.transform.position = position;
            }
        }
    }
    public static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }
    public virtual void calibrateAccelerometer()
    {
        Vector3 accel = Input.acceleration;
        // This is the rotation from straight down the -z axis to the current gravity reading; its
        // inverse undoes the device tilt held at calibration.
        Quaternion rotateQuaternion = Quaternion.FromToRotation(new Vector3(0f, 0f, -1f), accel);
        Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, rotateQuaternion, new Vector3(1f, 1f, 1f));
        this.calibrationMatrix = matrix.inverse;
    }
    public virtual Vector3 getAccelerometer(Vector3 accelerator)
    {
        // MultiplyVector ignores translation, so only the stored inverse rotation is applied to
        // the reading.
        return this.calibrationMatrix.MultiplyVector(accelerator);
    }
}
