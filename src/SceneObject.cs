using UnityEngine;

public class SceneObject : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void OnGUI ()
	{
		// OnGUI can run several times per frame; the load of scene 1 is queued once, after 0.05 s.
		if (!IsInvoking ("LoadMenueScene1"))
			Invoke ("LoadMenueScene1", 0.05f);
	}

	public void LoadMenueScene1 ()
	{
		Application.LoadLevel (1);
	}

	public void Main ()
	{
	}
}
