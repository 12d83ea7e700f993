/*
 * Moves a character controller on the horizontal plane from CFInput's raw axes at a fixed speed,
 * and feeds the axes to the animator's x and y parameters.
 */
using UnityEngine;

public class ShipControllerScript : MonoBehaviour {
	private Animator anim;
	
	
	private CharacterController controller;
    public float speed = 6.0f;
    private Vector3 moveDirection = Vector3.zero;
	
	
	// Use this for initialization
	void Start () {
		 anim = GetComponent<Animator>();
		controller = GetComponent<CharacterController>();
		
	}
	public float H;
	public float V;
	
	// Update is called once per frame
	void Update () {
		
         H = CFInput.GetAxisRaw("Horizontal");
         V = CFInput.GetAxisRaw("Vertical");

        moveDirection = new Vector3 (H, 0, V);
		moveDirection = transform.TransformDirection(moveDirection);
	    // Normalizing makes diagonal movement as fast as straight movement.
	    moveDirection = moveDirection.normalized * speed;

		
		// Parameters change only while there is input, so they keep the last nonzero direction
		// after input stops.
		if( H !=0 || V !=0) {
			
		anim.SetFloat("x", H);
		anim.SetFloat("y", V);
			
		}
		
        controller.Move(moveDirection * Time.deltaTime);
	}
}
