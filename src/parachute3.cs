/*
 * Moves this object slowly in local space each frame while the camera sits at or above height;
 * below that height it deactivates the parachute, but only while unpaused with non-negative
 * health.
 */
using UnityEngine;

[System.Serializable]
public class parachute3 : MonoBehaviour
{
	public Transform cameraPos;
	public Transform playerPos;
	public float height;
	
	public GameObject parachute;
	
	public void Start ()
	{
		
	}
	
	public void Update ()
	{
		if (!GameManager.isPause && GameManager.currentHealth >= 0)
					if (cameraPos.localPosition.y >= height)
							transform.Translate (new Vector3 (-0.09f, -0.3f, -0.3f) * Time.deltaTime * 0.3f);
					else
							parachute.SetActive(false);
	}
}
