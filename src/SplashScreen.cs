using UnityEngine;

[System.Serializable]
public class SplashScreen : MonoBehaviour{
	public Texture splashTexture;
	  
	public void Start(){
		
	}
	
	public void OnGUI ( ){
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), splashTexture);
		// OnGUI runs every frame; the load of scene 1 is queued once, about 0.05 s after the first draw.
		if (!IsInvoking("LoadMenueScene"))
			Invoke("LoadMenueScene", 0.05f);
	}
	
	public void LoadMenueScene(){
		Application.LoadLevel(1);
	}
}
