using UnityEngine;

public class PlayNowButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Loads the opening cinematic when the start button is released, not when it is pressed.
		if(CFInput.GetButtonUp("StartGame")){
			Application.LoadLevel("BeginingCinematic");
		}
		
		
	}
}
