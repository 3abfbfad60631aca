/*
 * While unpaused with non-negative health, drifts this object locally until cameraPos drops below
 * height, then hides the parachute object.
 */
using UnityEngine;

[System.Serializable]
public class ParachuteScript : MonoBehaviour{
	public Transform cameraPos;
	public float height;
	
	public GameObject parachute;
	
	public void Start (){
		
	}
	
	public void Update (){
		if(!GameManager.isPause && GameManager.currentHealth >= 0)
			if(cameraPos.localPosition.y >= height)
				transform.Translate(new Vector3(-0.2f,-0.3f,-0.2f)*Time.deltaTime*0.3f);
			else
				parachute.SetActive(false);
	}
}
