/*
 * While something stays inside this trigger, a pop-up button is shown. Pressing it enables the
 * GateGuardianDialouge on this object, pauses time and hides the controller object. Leaving the
 * trigger hides the button, disables the dialogue and shows the controller again.
 */
using UnityEngine;

public class DialgueTrigger : MonoBehaviour
{
	GateGuardianDialouge Talk_Item;

	public GameObject CfController;
	bool ShoWGui;
	public string ThePopUp;
	public GUISkin MyGuiEw;

	void Start () 
	{
		Talk_Item = GetComponent <GateGuardianDialouge>();
	}

	void OnGUI()
	{
		if(ShoWGui == true)
		{
			GUI.skin = MyGuiEw;

			if ( GUI.Button(new Rect(0.8f * Screen.width, 0.6f * Screen.height, Screen.width/8, Screen.height/9), ThePopUp))
			{
				Talk_Item.enabled = true;
				
				// A time scale of 0 freezes time-based motion while talking; the dialogue's final
				// response sets it back to 1.
				Time.timeScale = 0;
				CfController.SetActive (false);

				ShoWGui = false;
			}
		}
	}

	void Update ()
	{

	}

	void OnTriggerEnter()
	{
		ShoWGui = true;
	}

	void OnTriggerExit()
	{
		ShoWGui = false;
		Talk_Item.enabled = false;

		CfController.SetActive (true);
	}
}
