/*
 * Spins the object by rotSpeed degrees per second on each axis.
 */
using UnityEngine;

[AddComponentMenu("ControlFreak-Demos-CS/SimpleRotatorCS")]
public class SimpleRotatorCS : MonoBehaviour {
	
	public Vector3 rotSpeed = new Vector3(0, 90.0f, 0 );
	
	Quaternion initialRot;

	Vector3 curRot;

	void Start()
	{
		initialRot = transform.localRotation;
	}

	void  Update()
	{
		curRot += rotSpeed * Time.deltaTime;
	
		// The accumulated angles are applied on top of the starting rotation each frame, so the
		// starting pose is kept.
		transform.localRotation = Quaternion.Euler(curRot) * initialRot;
	}
}
