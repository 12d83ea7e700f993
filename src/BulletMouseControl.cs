using UnityEngine;

public class BulletMouseControl : MonoBehaviour {
	
	public float ControlRotationSpeed = 5;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Raw mouse deltas scaled by ControlRotationSpeed move the object in x and y, and z is
		// untouched.
		transform.position += new Vector3(Input.GetAxisRaw("Mouse X")*ControlRotationSpeed,Input.GetAxisRaw("Mouse Y")*ControlRotationSpeed, 0);
	}
}
