/*
 * Counts time down each frame and destroys this GameObject once it drops below zero.
 */
using UnityEngine;

[System.Serializable]
public class AutoDestroy : MonoBehaviour{
	
	public float time;
	
	public void Update () {
		
		time -= Time.deltaTime;
		
		if (time < 0)
		{
			Destroy(gameObject);
		}
	} 
}
