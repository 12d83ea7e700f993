/*
 * Toggles pause on each press of CFInput's pause button by setting Time.timeScale to 0 or 1; while
 * paused, OnGUI draws three stacked full-width buttons to quit, open the mission select scene or
 * reload the current scene.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
	bool PauseOnOrOff;
	
	public Font f;
	// Use this for initialization
	void Start () {
		PauseOnOrOff = false;
		// The time scale is global and carries across scene loads, so a scene opened from the
		// pause menu would otherwise start frozen at 0.
		Time.timeScale = 1.0f;
	}
	
	void OnGUI(){
		if(PauseOnOrOff){
	GUI.contentColor = new Color(0.9f, 1.0f,0.7f);
	GUI.skin.font = f;
	GUI.skin.button.fontSize = (int)(0.08f * Screen.height);

	
	Rect buttonq = new Rect(0.10f * Screen.width, 0.175f * Screen.height, 0.8f * Screen.width, 0.1f * Screen.height);
	
	if (GUI.Button(buttonq, "QUIT GAME")){
	Application.Quit();
		}
	
	
	Rect buttonnew = new Rect(0.10f * Screen.width, 0.3f * Screen.height, 0.8f * Screen.width, 0.1f * Screen.height);
	
	if (GUI.Button(buttonnew, "NEW LEVEL")){
	Application.LoadLevel("MissionSelectionScene");
		}
	
	Rect startButton = new Rect(0.10f * Screen.width, 0.425f * Screen.height, 0.8f * Screen.width, 0.1f * Screen.height);
	
	if (GUI.Button(startButton, "RESTART LEVEL")){
	Application.LoadLevel(Application.loadedLevelName);
		}
}
	}

	// Update is called once per frame
	void Update () {
		if(CFInput.GetButtonDown("pause")){
			if(!PauseOnOrOff){
				PauseOnOrOff = true;
				Time.timeScale = 0.0f;

			}
			
			else{
				PauseOnOrOff = false;
				Time.timeScale	= 1.0f;
			}
			
		}
	}
}
