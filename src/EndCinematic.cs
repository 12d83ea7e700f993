/*
 * Shows four full-screen pictures in turn, then loads the scene named by Stage1. Update counts
 * left-button presses (taps on a phone) into ShowMeFactor, and OnGUI draws the matching picture: 0
 * shows pic1, 3 shows pic4, and any other value loads Stage1.
 */
using UnityEngine;

public class EndCinematic : MonoBehaviour {

	
	public string Stage1;
	public int ShowMeFactor;
	public Texture2D pic1;
	public Texture2D pic2;
	public Texture2D pic3;
	public Texture2D pic4;
	public float ScreenRatio=1.27f;

	
	// Use this for initialization
	void Start () {
	
	
	// Clears any global audio pause so sound can play during the pictures.
	AudioListener.pause = false;
	}
	
	void OnGUI () {
					if(ShowMeFactor==0){
					GUI.Box(new Rect(Screen.width, Screen.height, Screen.width, Screen.height), "1");
					GUI.DrawTexture(new Rect(0,0, Screen.width,Screen.height), pic1, ScaleMode.ScaleToFit, true, ScreenRatio );
					}else if(ShowMeFactor==1){
					GUI.Box(new Rect(Screen.width, Screen.height, Screen.width, Screen.height), "1");
					GUI.DrawTexture(new Rect(0,0, Screen.width,Screen.height), pic2, ScaleMode.ScaleToFit, true, ScreenRatio );
					}else if(ShowMeFactor==2){
					GUI.Box(new Rect(Screen.width, Screen.height, Screen.width, Screen.height), "1");
					GUI.DrawTexture(new Rect(0,0, Screen.width,Screen.height), pic3, ScaleMode.ScaleToFit, true, ScreenRatio );
					}else if(ShowMeFactor==3){
					GUI.Box(new Rect(Screen.width, Screen.height, Screen.width, Screen.height), "1");
					GUI.DrawTexture(new Rect(0,0, Screen.width,Screen.height), pic4, ScaleMode.ScaleToFit, true, ScreenRatio );
					}else{
					Application.LoadLevel(Stage1);
					}
	
	}//end of OnGui
	
	void Update(){
	//i need to touch stuff on my phone
	if(Input.GetMouseButtonDown(0)){
	// Starting from 0, the fourth press takes the count to 4, which makes OnGUI load Stage1.
	ShowMeFactor=ShowMeFactor+1;
	}
	
	}
}
