/*
 * Loads one of six inspector-named scenes when the matching CFInput button, PathOne through
 * PathSix, is released; through the else-if chain only the first released button in that order
 * counts in a frame.
 */
using UnityEngine;

public class MissionSelectScreen : MonoBehaviour {
	public string Stage1; 
	public string Stage2; 
	public string Stage3; 
	public string Stage4; 
	public string Stage5; 
	public string Stage6; 
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(CFInput.GetButtonUp("PathOne")){
			Application.LoadLevel(Stage1);
		}
		
		else if(CFInput.GetButtonUp("PathTwo")){
			Application.LoadLevel(Stage2);
		}
		
		else if(CFInput.GetButtonUp("PathThree")){
			Application.LoadLevel(Stage3);
		}
		
		else if(CFInput.GetButtonUp("PathFour")){
			Application.LoadLevel(Stage4);
		}
		
		else if(CFInput.GetButtonUp("PathFive")){
			Application.LoadLevel(Stage5);
		}
		
		else if(CFInput.GetButtonUp("PathSix")){
			Application.LoadLevel(Stage6);
		}
		
		
		
	}
}
