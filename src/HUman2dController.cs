/*
 * Drives a 2D character through a CharacterController: each frame it reads raw axes, flips the
 * sprite by localScale, picks an animation and moves with a downward gravity term. Pressing Return
 * starts a timed dash that deactivates AllPlatforms and doubles speed until the dash deadline
 * passes, then reactivates them. Die plays a ground or air death once and sets Dead, after which
 * Update handles no input.
 */
using UnityEngine;

public class HUman2dController : MonoBehaviour {
	
	public static HUman2dController hUman2dController;
	public bool Dead = false;
	public bool PuzzleGameOn = false;
	
	private float TimeTillNextDash = .2f;
	/// <summary>
	/// Absolute Time.time deadline after which Return may start another dash.
	/// </summary>
	private float TimeTillNextDash_Holder;
	private float DashTime = .6f;
	
	public bool Dash = false;
	/// <summary>
	/// Absolute Time.time at which the current dash ends.
	/// </summary>
	private float DashTime_Holder;
	private float DashSpeed = 2f;
	
	public float speed = 65.0f;
	private Vector3 moveDirection = Vector3.zero;
	public float gravity = 90f;
	private float jumpSpeed = 90f;
	
	public GameObject AllPlatforms;
	
	
	public float gravityCopy = 90.0f;

	public float AdjustJumpSpeedHere = 5.0f;
	
	private Animator anim;
	
	/******AUDIO**********/
	private float StartX;
	
	private bool JetPackSoungGate = true;
	public float JetPackSoundVol = 0.3f;
	public float DeathVol = 0.6f;
	
	public AudioClip JetPackSound;
	public AudioClip RunSound;
	
	public AudioClip DeathOnGround;
	public AudioClip DeathInAir;
	
	private float JetPackSoundLength;   
	private float RunSoundLength;  
	
   	private float JetPackTimeer;	// Sound playback start end end timers
   	private float RunSoundTimer;	
	
	private CharacterController controller;
	
    private new AudioSource audio;
	
	
	
	// Use this for initialization
	void Start () {
		AudioListener.pause = false;
		// Seeding the deadlines from the start time means, with defaults, no dash can begin during
		// the first 0.2 seconds.
		DashTime_Holder = DashTime + Time.time;
		TimeTillNextDash_Holder = TimeTillNextDash + Time.time;
		
		hUman2dController = this;
		StartX = transform.position.x;
		
		anim = GetComponent<Animator>();
			
		controller = GetComponent<CharacterController>();
        audio = GetComponent<AudioSource>();
	
		JetPackSoundLength = JetPackSound.length;	
		RunSoundLength = RunSound.length;  	
		
	   	// The first run sound cannot play until one full clip length after start.
	   	JetPackTimeer = JetPackSoundLength+ Time.time;	// Sound playback start end end timers
   		RunSoundTimer = RunSoundLength + Time.time;
		
	}
	
	
	
	
	// Update is called once per frame
	void Update ()
	{
		
		
		if( !Dead && !Dash)
		{	
			float vInput = Input.GetAxisRaw("Vertical");
			float hInput = Input.GetAxisRaw("Horizontal");
			
			if(hInput !=0)
			{
				if(hInput>0)
				{
					transform.localScale = new Vector3( 1f, 1f, 1f);
					// Snapping analog input to plus or minus one keeps speed independent of stick
					// tilt.
					hInput = 1f;
				}
				else
				{
					transform.localScale = new Vector3( -1f, 1f, 1f);
					hInput = -1f;
				}
			}
			
			//---DASH SYSTEM---------------------------------------------------------------------------
			
			if( Input.GetKeyDown(KeyCode.Return) && TimeTillNextDash_Holder <Time.time)
			{
				// Input is not read while dashing, so with 0.6 s dashes and a 0.2 s cooldown, a
				// new dash is possible as soon as the current one ends.
				Dash = true;
				DashTime_Holder = DashTime + Time.time;
				TimeTillNextDash_Holder = TimeTillNextDash + Time.time;
			}
			
			else if(controller.isGrounded == true)
			{
				if( Input.GetKey(KeyCode.RightShift ))
				{
					anim.SetFloat("H",hInput);
					anim.SetFloat("V",vInput);
					
					anim.Play("OnGroundShoot");
					
					// Zeroing input while shooting leaves only gravity acting on the character.
					hInput = 0f;	
					
					vInput = 0f;
					
				}
				
				else if((hInput == -1 || hInput ==1 ))
				{
					anim.Play("Run");
					
					
					// The run clip restarts only after its full length has passed, e.g. a 0.5 s
					// clip played at t=3 cannot replay before t=3.5.
					if(Time.time >RunSoundTimer)
					{
						RunSoundTimer = Time.time + RunSoundLength;
						audio.PlayOneShot(RunSound);
					}
					
					
				}
				else
				{
					anim.Play("Still");
				}
				
			}
			else// NOT on Ground
			{
				
				
				if( Input.GetKey(KeyCode.RightShift ))
				{
					anim.SetFloat("H",hInput);
					anim.SetFloat("V",vInput);
					
					anim.Play("InAirShopt");
					
					hInput =0f;
					vInput = 0f;
				}
				else 
				{
					if(jumpSpeed == 0)
					{
						gravity = gravityCopy;
						anim.Play("GoingDown");
					}
					else
					{
						gravity = gravityCopy;
						anim.Play("GoingUp");
					}
				}// end else
			}
			
			moveDirection =new Vector3(hInput,vInput,0);
			moveDirection = transform.TransformDirection(moveDirection);
			
			moveDirection *= speed;
			// Gravity is scaled by deltaTime here and again in Move, e.g. gravity 90 at 60 fps
			// lowers y by 3 units per second, or 0.05 per frame.
			moveDirection.y -= gravity *2* Time.deltaTime;
			
			controller.Move(moveDirection*Time.deltaTime);
		}
		
		else if (DashTime_Holder >Time.time)
		{
			// Called every frame during the dash, not once.
			AllPlatforms.SetActive(false);			// turn off platforms so player can pass through.
			
			
			
					
			float vInput = Input.GetAxisRaw("Vertical");
			float hInput = Input.GetAxisRaw("Horizontal");
			
			if(hInput !=0)
			{
				if(hInput>0)
				{
					transform.localScale = new Vector3( 1f, 1f, 1f);
					hInput = 1f;
				}
				else
				{
					transform.localScale = new Vector3( -1f, 1f, 1f);
					hInput = -1f;
				}
			}
			anim.Play("Dash");
			
			moveDirection =new Vector3(hInput,vInput,0);
			moveDirection = transform.TransformDirection(moveDirection);
			
			// With defaults, 65 times 2 gives 130 units per second.
			moveDirection *= speed*DashSpeed;
			moveDirection.y -= gravity *2* Time.deltaTime;
			
			controller.Move(moveDirection*Time.deltaTime);
		}
		
		else 
		{
			// Also reached on every frame after death, since Dead skips the first branch.
			AllPlatforms.SetActive(true);		//Before releasing control back to player, turn Platforms back on.
			Dash = false;						// stop dash time
		}
	}
	
	
	
	
	public void Die()
	{
		// Guard ensures repeated calls play the death animation and sound only once.
		if(Dead == false)
		{
			if(controller.isGrounded == true)
			{
				anim.Play("DieGround");
				audio.PlayOneShot(DeathOnGround,DeathVol);
			}
			else
			{
				anim.Play("DieAir");
				audio.PlayOneShot(DeathInAir,DeathVol);
			}
			
			
			Dead = true;	
		}
	}
	
	
}
