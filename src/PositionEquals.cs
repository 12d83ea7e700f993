using UnityEngine;

public class PositionEquals : MonoBehaviour {
	public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the world position every frame; rotation and scale are left alone.
		transform.position = target.position;
	
	}
}
