/*
 * Scrolls the main texture vertically with time at PointSystem's UV speed, and while the HarHor
 * axis is pushed past half either way, sets the X offset to Xoffset times a climb factor that
 * grows or shrinks by PlusClimbFactor each frame.
 */
using UnityEngine;

public class HarrierUvMove : MonoBehaviour {
	
	
	public float Xoffset;
	public float Yoffset;
	
	float scrollSpeed = 2.0f;
	
	public float ClimbFactor = 5.0f;
	
	public float PlusClimbFactor = 0.01f;
	
	
	

private Vector2 TexVect2;
	
	// Use this for initialization
	void Start () {
		scrollSpeed = PointSystem.pointSystem.UVSpeed;
		TexVect2 = renderer.material.GetTextureOffset("_MainTex");
	}
	void Update () {
		
		if(Input.GetAxis("HarHor") > 0.5){
	    renderer.material.SetTextureOffset ("_MainTex", new Vector2(Xoffset * ClimbFactor, Yoffset * Time.time * scrollSpeed));		
		ClimbFactor = ClimbFactor + PlusClimbFactor;
		
		TexVect2 = renderer.material.GetTextureOffset("_MainTex");
		
		}else if(Input.GetAxis("HarHor") < -0.5){
		
		renderer.material.SetTextureOffset ("_MainTex", new Vector2(Xoffset * ClimbFactor, Yoffset * Time.time * scrollSpeed));
		ClimbFactor = ClimbFactor - PlusClimbFactor;
		
		TexVect2 = renderer.material.GetTextureOffset("_MainTex");
		
				
		}else{	
	    // With no strong input the X offset holds the last value read back from the material.
	    renderer.material.SetTextureOffset ("_MainTex", new Vector2(TexVect2.x, Yoffset * Time.time * scrollSpeed));	
		}
		
	}
}
