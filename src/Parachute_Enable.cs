using UnityEngine;

/// <summary>
/// A component with no behaviour; its Start and Update bodies are empty.
/// </summary>
public class Parachute_Enable : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void Main ()
	{
	}
}
