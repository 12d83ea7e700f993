using UnityEngine;

public class RotateOverTime : MonoBehaviour {
	public float speed = 5.0f;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Spins about local z at speed degrees per second.
		transform.Rotate(Vector3.forward * Time.deltaTime * speed);
	
	}
}
