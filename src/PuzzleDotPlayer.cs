/*
 * Moves a character controller on the horizontal plane from CFInput's raw horizontal and vertical
 * axes, turned into world space by the object's rotation, at speed units per second.
 */
using UnityEngine;

public class PuzzleDotPlayer : MonoBehaviour {
	
	private CharacterController controller;
    public float speed = 10.0f;
    private Vector3 moveDirection = Vector3.zero;

	
	
	
	public Transform Puzzle_Safe_Spot1;	
	public Transform Puzzle_Safe_Spot2;
	public Transform Puzzle_Safe_Spot3;	
	public Transform Puzzle_Safe_Spot4;
	public Transform Puzzle_Safe_Spot5;	
	// Use this for initialization
	void Start () {
		controller = GetComponent<CharacterController>();
	}
	
	// Update is called once per frame
	void Update () {
		
         float moveHorizontal = CFInput.GetAxisRaw("Horizontal");
        float moveVertical = CFInput.GetAxisRaw("Vertical");

        moveDirection = new Vector3 (moveHorizontal, 0, moveVertical);
		moveDirection = transform.TransformDirection(moveDirection);
	    // Input is not normalized, so holding both axes moves diagonally at about 1.41 times
	    // speed.
	    moveDirection = moveDirection * speed;
		
        controller.Move(moveDirection * Time.deltaTime);
	}
}
