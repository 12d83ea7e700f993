using UnityEngine;

public class ShooterController : MonoBehaviour {
	private Animator anim;




	
	// Use this for initialization
	void Start () {
	anim = GetComponent<Animator>();

	
	}
	
	// Update is called once per frame
	void Update () {
	

		float Move_X = CFInput.GetAxisRaw("Horizontal");
		float Move_Y = CFInput.GetAxisRaw("Vertical");
		
		// The Animator must define float parameters named "x" and "y".
		anim.SetFloat("x", Move_X);
		anim.SetFloat("y", Move_Y);
		
		
	}
}
