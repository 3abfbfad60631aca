/*
 * Declares a MonoBehaviour whose only member is an empty Main.
 */
using UnityEngine;

public class PlayerFire : MonoBehaviour
{
	
	public void Main ()
	{
	}
		
}
