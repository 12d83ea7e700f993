/*
 * Runs an IMGUI conversation driven by ConvoInt. State 0 lists five question buttons. Choosing a
 * question shows its response, and clicking a response returns to the list. Response 5 ends the
 * talk: it shows the controller object again, restores the time scale and disables this component.
 * Unity calls OnGUI only while the component is enabled, so the dialogue appears only after
 * DialgueTrigger enables it.
 */
using UnityEngine;

public class GateGuardianDialouge : MonoBehaviour
{	
	public GUISkin MyGuiEw;

	GateGuardianDialouge Talk_Item;

	public GameObject CfController;

	public string Question1;
	public string Question2;
	public string Question3;
	public string Question4;
	public string Question5;
	public string Question6;
	public string Question7;

	public string Responce1;
	public string Responce2;
	public string Responce3;
	public string Responce4;
	public string Responce5;
	
	public string Responce6;
	public string Responce7;
	int ConvoInt;

	void Start () 
	{
		Talk_Item = GetComponent <GateGuardianDialouge>();
	}

	void Awake ()
	{
		ConvoInt = 0;
	}

	void OnGUI()
	{
		GUI.skin = MyGuiEw;

		// The button font is 5% of the screen height, so a 1080-pixel-tall screen gives 54.
		GUI.skin.button.fontSize = (int)(0.05f * Screen.height);

		switch(ConvoInt)
		{
		case 0:

			// The question rows are each 8% of the screen height tall and start at 60%, 68%, 76%,
			// 84% and 92%, so the last row ends at the bottom edge.
			if(GUI.Button(new Rect(0, 0.6f * Screen.height, Screen.width, 0.08f * Screen.height), Question1))
			{
				ConvoInt = 1;
			}
			
			if(GUI.Button(new Rect(0, 0.68f *  Screen.height, Screen.width, 0.08f * Screen.height), Question2))
			{
				ConvoInt = 2;
			}
			
			if(GUI.Button(new Rect(0, 0.76f *  Screen.height, Screen.width, 0.08f * Screen.height), Question3))
			{
				ConvoInt = 3;
			}
			
			if(GUI.Button(new Rect(0, 0.84f *  Screen.height, Screen.width, 0.08f * Screen.height), Question4))
			{
				ConvoInt = 4;
			}
			
			if(GUI.Button(new Rect(0, 0.92f *  Screen.height, Screen.width, 0.08f * Screen.height), Question5))
			{
				ConvoInt = 5;
			}

			break;

		case 1:
			
			// A response button fills the lower part of the screen from 60% down, and clicking it
			// returns to the question list.
			if(GUI.Button(new Rect(0, 0.6f *  Screen.height, Screen.width, Screen.height/2), Responce1))
			{
				ConvoInt = 0;
			}

			break;

		case 2:
			
			if(GUI.Button(new Rect(0, 0.6f *  Screen.height, Screen.width, Screen.height/2), Responce2))
			{
				ConvoInt = 0;
			}
			
			break;

		case 3:
			
			if(GUI.Button(new Rect(0, 0.6f *  Screen.height, Screen.width, Screen.height/2), Responce3))
			{
				ConvoInt = 0;
			}
			
			break;

		case 4:
			
			if(GUI.Button(new Rect(0, 0.6f *  Screen.height, Screen.width, Screen.height/2), Responce4))
			{
				ConvoInt = 0;
			}
			
			break;

		case 5:
			
			if(GUI.Button(new Rect(0, 0.6f *  Screen.height, Screen.width, Screen.height/2), Responce5))
			{
				// The conversation ends by reversing what DialgueTrigger did: it shows the
				// controller object, sets the time scale back to 1 and disables this dialogue.
				CfController.SetActive(true);
				Time.timeScale = 1;
				Talk_Item.enabled = false;
			}
			
			break;
		}
	}

	void Update () {
	
	}

	void OnTriggerExit()
	{
		// Case 5 leaves ConvoInt at 5, so this reset makes the next visit start at the question
		// list again.
		ConvoInt = 0;
	}
}
