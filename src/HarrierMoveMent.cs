using UnityEngine;
using System.Collections;

public class HarrierMoveMent : MonoBehaviour {

		/// <summary>
		/// Set in Start; the power manager calls TumbleAnime and Die through it.
		/// </summary>
		public static HarrierMoveMent harrierMoveMent;

	private float ClipLegth;
	public AnimationClip DeathAnimation;
	public float speed;
	
	public AnimationClip TumbleRef;
	private float TumbleTime_HOlder;
	private float TumbleTime;
	
	public float Dash_Time = 2.0f;
	public float Dash_Speed_Mult = 2.0f;
	private float Dash_Speed_Holder;
	private float Dash_Time_HOlder;
	
	public Transform TopLimit;
	public Transform BottomLimit;
	public Transform LeftLimit;
	public Transform RightLimit;
	public Transform GroundLine;
	
	public Transform Mid_X;
	
	private AudioSource audio;
	private Animator anim;
	
	
	private CharacterController controller;
    private Vector3 moveDirection = Vector3.zero;
	
	
	
	
	private bool PlayerDied;
	// Use this for initialization
	void Start () {
	AudioListener.pause = false;
	
		ClipLegth = DeathAnimation.length;
		
		harrierMoveMent = this;
		
		// The dash hold starts Dash_Time ahead, so for the first Dash_Time seconds no dash or pose
		// change can start.
		Dash_Time_HOlder = Dash_Time + Time.time;
		
		TumbleTime = TumbleRef.length; 
		// Negative so the tumble check is false from the start.
		TumbleTime_HOlder = -1.0f;
	
		anim = GetComponent<Animator>();		
    	audio = GetComponent<AudioSource>();
		controller = GetComponent<CharacterController>();
		// Other bodies no longer collide with this controller.
		controller.detectCollisions = false;
		
		
			Dash_Speed_Holder = speed;
	}
	

	
	// Update is called once per frame
	void Update () {
		if(!PlayerDied){
		
	
		
		
  float lv = Input.GetAxisRaw("Vertical");
        float lh = Input.GetAxisRaw("Horizontal");
		
		// Left of LeftLimit, positive horizontal input is dropped. Right of RightLimit, negative
		// input is dropped. Input the other way still passes.
		if(transform.position.x < LeftLimit.position.x && lh > 0.0f){
		
		lh = 0.0f;
			
		}
		
		
		else if(transform.position.x > RightLimit.position.x && lh < 0.0f){
		
		lh = 0.0f;
			
		}
		
		
		if(transform.position.y >TopLimit.position.y && lv >0.0f){
		
		lv = 0.0f;
		}
		
		else if(transform.position.y <BottomLimit.position.y && lv < 0.0f){
		
		lv = 0.0f;
		}
		
		//HOW HAVE ME DO  ONE THING AFTER ANOTHER . . .NOW 
		
		////STEP 1. 
		//see if your being hit, then dont do anything else
		if(TumbleTime_HOlder > Time.time || Dash_Time_HOlder > Time.time){
			
		}else	
		
		//STEP 2
		//see if your dashing if so , delay all other stuff to dash time, 		
		if(Input.GetKey(KeyCode.B) && Dash_Time_HOlder < Time.time){		
		Dash_Time_HOlder = Dash_Time + Time.time;			
		// With the defaults, speed doubles for 2 s.
		Dash_Speed_Holder = speed * Dash_Speed_Mult;			
		anim.Play("HarrierDash");
			
		}else
		
		
		//STEP 3
		//see if your on the ground,yes on it, no off it in air. 
		if(transform.position.y > GroundLine.position.y){		
		Dash_Speed_Holder = speed;		
			if(transform.position.x > Mid_X.position.x){
			anim.Play("AirPoseR");
			}else{
			anim.Play("AirPoseL");	
			}
		}else{//in on ground
		
			Dash_Speed_Holder = speed;
	   anim.SetFloat("H", lh);
       anim.Play("Run");
		}

		
	
		//Make the MoveMent 
       moveDirection = new Vector3 (lh, lv, 0).normalized ;
	
	   moveDirection = transform.TransformDirection(moveDirection);
	   // Dash speed stays until the next pass through the air or ground branch resets it.
	   moveDirection = moveDirection * Dash_Speed_Holder;

    
        controller.Move(moveDirection * Time.deltaTime);
		
		}
  }
		
		
public void TumbleAnime(){
			// A hit cancels dash speed and blocks new actions for the tumble clip's length.
			Dash_Speed_Holder = speed;
			TumbleTime_HOlder = TumbleTime + Time.time;
			anim.Play("Tumble");
			
		}
		
/// <summary>
/// Stops input at once and removes the shadow. Destroys this object after the death clip length
/// plus 1.4 s.
/// </summary>
public IEnumerator  Die(){


	PlayerDied = true; 
	
	// BlobShadow.blobShadow must be set before the player dies.
	BlobShadow.blobShadow.Die();
		///trigger blinky anime delay then suicide
		anim.Play("DieAir");
		
		yield return new WaitForSeconds(ClipLegth + 1.4f);
	
		Destroy(gameObject);
	}
		
		
}
