/*
 * Shows platform only while something is inside this trigger; it starts hidden.
 */
using UnityEngine;

public class Trig : MonoBehaviour {

	public GameObject platform;

	// Use this for initialization
	void Start () {
	
	platform.SetActive (false);
	
	}
	
	void OnTriggerEnter () {
	
	
		platform.SetActive (true);
	}
	
	void OnTriggerExit () {
	
	
		platform.SetActive (false);
	}
}
