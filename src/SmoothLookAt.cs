/*
 * Orbits this transform around a target. Update turns the current touch drag into yaw and pitch
 * changes in x and y. LateUpdate then adds a constant per-frame spin, applies scroll-wheel and
 * two-finger pinch zoom, clamps distance and pitch, and places the transform behind the target.
 * Start seeds the angles from the current rotation and builds a calibration matrix from the
 * accelerometer reading, which getAccelerometer applies to later readings.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Key Mouse Orbit")]
public class SmoothLookAt : MonoBehaviour { 
	public Transform target; 
	public float distanceMin = 10f; 
	public float distanceMax = 15f; 
	public float distanceInitial = 12.5f; 
	public float scrollSpeed = 1f; 
	
	public float xSpeed = 250f; 
	public float ySpeed = 120f; 
	public int yMinLimit = -40; 
	public int yMaxLimit = 80; 
	
	/// <summary>
	/// Yaw (x) and pitch (y) in degrees, seeded from eulerAngles in Start and rebuilt into a
	/// rotation each LateUpdate.
	/// </summary>
	private float x; 
	private float y; 
	private float distanceCurrent; 
	
	
		
	public float startTime;
	public Vector2 startPos;
	/// <summary>
	/// Last horizontal drag direction; both stay false until the first drag, and LateUpdate picks
	/// the spin direction from them.
	/// </summary>
	public bool left;
	public bool right;
	public bool upperLeft;
	public bool upperRight;
	
	/// <summary>
	/// Inverse of the rotation that takes (0,0,-1) to the accelerometer reading taken in Start.
	/// </summary>
	public Matrix4x4 calibrationMatrix;
		
	public void Start () { 
		calibrateAccelerometer();	
		Vector3 angles = transform.eulerAngles; 
		x = angles.y; 
		y = angles.x; 
		
		distanceCurrent = distanceInitial; 
		
		// Stops physics from rotating the body while LateUpdate writes the rotation directly.
		if (rigidbody) 
			rigidbody.freezeRotation = true; 
	} 
	
	
	
	
	
	public void Update () {	
	
		
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];

			
			switch (touch.phase)
			{
			case TouchPhase.Began:
				startPos = touch.position;
				break;

				
			case TouchPhase.Moved:
					// The offset is measured from where the touch began, not from the last frame,
					// so a held drag keeps adding every frame: a finger 180 px right of the start
					// adds 2 degrees per frame. Mathf.Sign returns 1 for zero, so a move with no
					// horizontal offset still sets right.
					if(Mathf.Sign(touch.position.x - startPos.x) > 0)
				{
					x += (touch.position.x - startPos.x)/90;

					right = true;
					left = false;
				}
					
					else if (Mathf.Sign(touch.position.x - startPos.x) < 0){
					x += (touch.position.x - startPos.x)/90;

					left = true;
					right = false;
				}
					
	
					
					// Dragging upward lowers y, so the pitch moves opposite to the finger.
					if(Mathf.Sign(touch.position.y - startPos.y) > 0)
				{
					y -= (touch.position.y - startPos.y)/90;

					upperRight = true;
					upperLeft = false;
				}
					
					else if (Mathf.Sign(touch.position.y - startPos.y) < 0){
					y -= (touch.position.y - startPos.y)/90;
					
					upperLeft = true;
					upperRight = false;
				}
							
				break;
				
			case TouchPhase.Ended:
				
				break;
			}
		}
	}
	
	
	
	
	public void LateUpdate () { 
		if (target) {
			// Spin is applied per frame, not scaled by deltaTime: 0.7 toward the last drag
			// direction, or -0.3 before any drag.
			if(right){
			x += 0.7f;
		
			}
			
			else if(left){
			x -= 0.7f;
		
			}
			else{
			x -= 0.3f;
		
			}
				
		
			
			
			distanceCurrent -= Input.GetAxis("Mouse ScrollWheel") * scrollSpeed;	
			

			// Pinch zoom compares the finger distance now with the distance last frame; spreading
			// the fingers 20 px further apart cuts the distance by 10, which moves the camera
			// closer.
			if(Input.touchCount > 1)
			{
				Touch touchZero = Input.GetTouch(0);
				Touch touchOne = Input.GetTouch(1);
			
				Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			    Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
				float currentdistance = (touchZero.position - touchOne.position).magnitude;
				float prevMagnitude = (touchZeroPrevPos - touchOnePrevPos).magnitude;
				
				float difference = currentdistance - prevMagnitude ;
				distanceCurrent -= difference/2;
				
				
			}

			distanceCurrent = Mathf.Clamp (distanceCurrent, distanceMin, distanceMax); 		
			
			
			y = ClampAngle (y, yMinLimit, yMaxLimit);
			
			Quaternion rotation = Quaternion.Euler (y, x, 0f); 
			// Offsetting by (0,0,-distance) in the rotated frame puts the camera distance units
			// behind the target along its own view direction, so it faces the target.
			Vector3 position = rotation * new Vector3 (0.0f, 0.0f, -distanceCurrent) + target.position;
			
			
			
			transform.rotation = rotation; 
			transform.position = position; 
			
		}
	}
	
	
	/// <summary>
	/// Wraps only once by 360 before clamping: 370 becomes 10 and stays 10 within -40..80, while
	/// 800 becomes 440 and clamps to max.
	/// </summary>
	public static float ClampAngle (float angle, float min, float max) {
		if(angle < -360)
			angle += 360;
		if(angle > 360)
			angle -= 360;
		
		return Mathf.Clamp (angle, min, max);
	}
	
	public void calibrateAccelerometer ()
	{
		Vector3 accel = iPhoneInput.acceleration;
		
		Quaternion rotateQuaternion = Quaternion.FromToRotation(new Vector3(0,0,-1), accel);
		
		//Create a matrix based on the inverse of that rotation.
		Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, rotateQuaternion, new Vector3(1,1,1));
		calibrationMatrix = matrix.inverse;
	}
	
	/// <summary>
	/// Expresses a raw reading relative to the device pose captured by calibrateAccelerometer.
	/// </summary>
	public Vector3 getAccelerometer ( Vector3 accelerator ){
		// Move acceleration output through matrix that transforms input space.
		Vector3 accel = calibrationMatrix.MultiplyVector(accelerator);   
		
		
		return accel;
	}
	
	
}
