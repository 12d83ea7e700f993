/*
 * Shows a button labelled ThePopUp while something is inside the trigger, and clicking it loads
 * LevelToLoad; leaving the trigger hides the button and activates CfController.
 */
using UnityEngine;

public class PortalTrigger : MonoBehaviour {
	public GameObject CfController;
	
	
	// Use this for initialization
	void Start () {
	
	}
	bool ShoWGui;
	
	public string ThePopUp;
	public string LevelToLoad;
	
	
	public GUISkin MyGuiEw;
	
	void OnGUI(){
		if(ShoWGui){
			GUI.skin = MyGuiEw;
		

		//generic button
		if(GUI.Button(new Rect(0.80f*Screen.width, 0.6f*Screen.height,Screen.width/8,Screen.height/9), ThePopUp)){
		Application.LoadLevel(LevelToLoad);
		
		}
	}
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter() {
		
	  ShoWGui = true;
		
		
  }
	void OnTriggerExit() {
		
		ShoWGui = false;
		CfController.SetActive(true);
  }
}
