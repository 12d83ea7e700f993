/*
 * Loads the Puzzle scene as soon as anything enters or stays inside this object's trigger.
 */
using UnityEngine;

public class PuzzleTriggerButtonTrig : MonoBehaviour {
	
	
	
	
	
	public bool AreWeInPuzzle;
	public bool AreWeInCollider; 
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerStay() {
		
		
		Application.LoadLevel("Puzzle");
	}
	
	void OnTriggerEnter() {
		Application.LoadLevel("Puzzle");
		}
}
