/*
 * Scrolls the material's main texture sideways against the horizontal input: right input lowers
 * the X offset by Xoffset each frame, left input raises it.
 */
using UnityEngine;

public class BackDropUV : MonoBehaviour {
	
	
	
	private float Yoffset;
	/// <summary>
	/// Yoffset keeps its default of zero, so every change also sets the texture's Y offset to 0.
	/// </summary>
	private float Xoffset = 0.0002f;
	
	void Update () {
	float Check = Input.GetAxisRaw("Horizontal");	
	Vector2 vect = renderer.material.GetTextureOffset("_MainTex");
		
		
		if(Check > 0.0f){
		float UvAni = vect.x - Xoffset;
		renderer.material.SetTextureOffset ("_MainTex", new Vector2(UvAni, Yoffset));
		}
		else if(Check < 0.0f){
		float UvAni = vect.x + Xoffset;
		renderer.material.SetTextureOffset ("_MainTex", new Vector2(UvAni, Yoffset));
			
		}
	}
}
