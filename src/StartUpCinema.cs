/*
 * Shows a click-through intro of four full-screen pictures. Each left click advances ShowMeFactor,
 * and values 0 to 3 pick pic1 to pic4. Any other value, including a negative one set in the
 * Inspector, loads the next scene in build order. Four clicks from 0 lead to that scene load.
 */
using UnityEngine;

public class StartUpCinema : MonoBehaviour
{
	public int ShowMeFactor;
	public Texture2D pic1;
	public Texture2D pic2;
	public Texture2D pic3;
	public Texture2D pic4;

	public float ScreenRatio = 1.27f;

	void Start ()
	{
	}

	void OnGUI()
	{

		if (ShowMeFactor == 0)
		{
			// The box's rectangle starts at the screen's bottom-right corner, so it lies outside
			// the visible area.
			GUI.Box (new Rect (Screen.width, Screen.height, Screen.width, Screen.height), "1");
			// ScaleToFit with the ScreenRatio aspect of 1.27 draws the picture at that
			// width-to-height ratio inside the full screen.
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), pic1, ScaleMode.ScaleToFit, true, ScreenRatio);
		}
				else if (ShowMeFactor == 1) {

			GUI.Box (new Rect (Screen.width, Screen.height, Screen.width, Screen.height), "1");
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), pic2, ScaleMode.ScaleToFit, true, ScreenRatio);

				}
		else if (ShowMeFactor == 2)
				{
			
			GUI.Box (new Rect (Screen.width, Screen.height, Screen.width, Screen.height), "1");
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), pic3, ScaleMode.ScaleToFit, true, ScreenRatio);

				}

		else if (ShowMeFactor == 3)
		{
			
			GUI.Box (new Rect (Screen.width, Screen.height, Screen.width, Screen.height), "1");
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), pic4, ScaleMode.ScaleToFit, true, ScreenRatio);
			
		}

		else
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}

	void Update()
	{
		if (Input.GetMouseButtonDown (0))
		{
			// OnGUI reads the new value on its next call.
			ShowMeFactor = ShowMeFactor + 1;
		}
	}
}
