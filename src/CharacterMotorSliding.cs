using UnityEngine;

/// <summary>
/// Plain serializable class, not a component, so its fields show as a nested group on whichever
/// component holds an instance.
/// </summary>
[System.Serializable]
public class CharacterMotorSliding{
	
	//Slides the player around if the controller get stuck on a CharacterController that is too steep.
	
	//Does NOT enable sliding by default. Attach this script if you want the effect.
	public bool enabled = true;
	
	//How fast the CharacterController falls when sliding.
	public float slidingSpeed = 15;
	
	//How much the player can control the sliding direction.
	//If the value is 0.5 the player can slide sideways with half the speed of the downwards sliding speed.
	public float sidewaysControl= 1.0f;
	
	//How much the player can press down to speed up sliding
	public float speedControl = 0.4f;
}
