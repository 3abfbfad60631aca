using System;
using UnityEngine;

/// <summary>
/// Adds unpaused frame time to GameManager.tim and formats it as minutes:seconds in str.
/// </summary>
[Serializable]
public class timer : MonoBehaviour
{
    [NonSerialized]
    public static float timeleft;
    public object str;
    // Use this for initialization
    public virtual void Start()
    {
	
    }
	
	// Update is called once per frame
	public virtual void Update()
    {
        if (!GameManager.isPause)
            GameManager.tim += Time.deltaTime;

        float minutes = Mathf.Floor(GameManager.tim / 60);
        // Seconds are zero-padded; 65 seconds reads as 1:05.
        float seconds = Mathf.Floor(GameManager.tim % 60);
      
        str = minutes + ":" + seconds.ToString("00");
    }
}
