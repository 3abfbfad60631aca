/*
 * While unpaused with non-negative health, drifts this object in local space until the camera's
 * local height drops below height, then deactivates the parachute.
 */
using UnityEngine;

[System.Serializable]
public class Parachute2 : MonoBehaviour{
	public Transform cameraPos;
	public Transform playerPos;
	public float height;

	public GameObject parachute;

	public void Start (){
		
	}

	public void Update (){
		if(!GameManager.isPause && GameManager.currentHealth >= 0)
			if(cameraPos.localPosition.y >= height)
				transform.Translate(new Vector3(-0.1f,-0.3f,-0.3f)*Time.deltaTime*0.3f);
			else
				parachute.SetActive(false);
	}
}
