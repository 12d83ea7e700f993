// Stand-in for the ControlFreak touch-input plug-in's CFInput (not the plug-in's code): with no
// touch control on screen the plug-in reads UnityEngine.Input, and so does this.
using UnityEngine;

public static class CFInput
{
	public static bool GetButtonDown(string buttonName) { return Input.GetButtonDown(buttonName); }

	public static bool GetButtonUp(string buttonName) { return Input.GetButtonUp(buttonName); }

	public static float GetAxisRaw(string axisName) { return Input.GetAxisRaw(axisName); }
}
