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
    public timer() { }
    // Use this for initialization
    public virtual void Start()
    {
	
    }
	
	// Update is called once per frame
	public virtual void Update()
    {
        if (!GameManager.isPause)
            GameManager.tim += Time.deltaTime;

        float timemilis = Mathf.Floor(GameManager.tim / 60);
        // Seconds are zero-padded; 65 seconds reads as 1:05.
        float timemilis1 = Mathf.Floor(GameManager.tim % 60);
      
        str = timemilis + ":" + timemilis1.ToString("00");
    }
}
