/*
 * Scrolls the main texture over time; Xoffset 1 at scrollSpeed 0.5 moves half a tile per second.
 */
using UnityEngine;

public class UVMoving : MonoBehaviour {
	public float Xoffset;
 	public float Yoffset;
 	public float scrollSpeed = 0.5f;

	
	
	
	// Update is called once per frame
	void Update () {
	
		renderer.material.SetTextureOffset ("_MainTex", new Vector2(Xoffset*Time.time * scrollSpeed, Yoffset*Time.time * scrollSpeed));
	}
}
