/*
 * Runs a timed sequence of button prompts for one enemy encounter. Awake rolls a value in [0, 3]
 * for each prompt slot up to howManyButtoons, picks an A, B or C prompt texture from it, hides the
 * cut-scene object and computes the total sequence time. When the Hitbox object enters this
 * object's trigger, OnTriggerEnter shows the cut-scene object and raises ActivateGui, which OnGUI
 * checks on every call before drawing and reading input. OnGUI draws the rolled slots, then steps
 * Button_List_CountDown through them, swapping each slot's texture for a right or wrong variant of
 * the pressed letter and counting misses. Presses are spaced by a real-time gate, so input still
 * works while the game is frozen.
 */
using UnityEngine;

/// <summary>
/// Quick-time-event overlay. Awake rolls one to seven prompts; once the trigger has fired, OnGUI
/// draws them and takes presses in order, one prompt per accepted press. The trigger freezes the
/// game by setting Time.timeScale to 0.
/// </summary>
public class MiniGui_Monster : MonoBehaviour {
	
	/// <summary>
	/// Minimum real-time gap in seconds between accepted presses. Awake and every accepted press
	/// push the gate this far past Time.realtimeSinceStartup.
	/// </summary>
	[HideInInspector]
	public float
		Button_Spacing_Time = .3f;
	
	/// <summary>
	/// One-based index of the slot waiting for a press. OnGUI's input switch uses it to choose
	/// which Spot and Rand_Spot pair to judge, and each accepted press adds one whether it was
	/// right or wrong. It is matched only against 1 to 7, so once it passes 7 no case matches and
	/// later presses are ignored.
	/// </summary>
	private int Button_List_CountDown=1;
	
	/// <summary>
	/// Whole_Anime_time is the sequence length worked out in Awake, and TimeHolder becomes its
	/// real-time deadline when the trigger fires. Holder_Button_Spacing_Time is the real-time
	/// moment after which OnGUI accepts the next press.
	/// </summary>
	private float
		TimeHolder,
		Whole_Anime_time,
		Holder_Button_Spacing_Time;
	
	/// <summary>
	/// Seconds allotted per prompt. Awake multiplies it by howManyButtoons, so 0.5 with 4 prompts
	/// gives a Whole_Anime_time of 2.0.
	/// </summary>
	public float timePerButton;
	/// <summary>
	/// Number of prompts, read in Awake and on every OnGUI call. Only values from 1 to 7 roll and
	/// draw prompts. Any other value means Awake rolls nothing and OnGUI draws nothing.
	/// </summary>
	public int 
		howManyButtoons;
	/// <summary>
	/// Incremented once for each accepted press that does not match its slot's roll. Each slot from
	/// 1 to 7 is judged at most once, because the counter moves on after any accepted press.
	/// </summary>
	private int
		HowMany_WrongButtons_Pressed;
	
	/// <summary>
	/// Hidden in Awake and shown by OnTriggerEnter. It must be assigned, because Awake calls
	/// SetActive on it without a check.
	/// </summary>
	public GameObject GuiEnemyCutScene;
	/// <summary>
	/// Master switch for OnGUI: while it is false, nothing is drawn and no input is read.
	/// OnTriggerEnter sets it, but because it is public, setting it anywhere else starts the
	/// prompts the same way, without the freeze.
	/// </summary>
	public bool ActivateGui;
	
	private bool Spot_1_Gui_Display = true;
	
	private float
		Time_SmoothMoveUpdate;
	/// <summary>
	/// Added to Time.time in Awake to give Time_SmoothMoveUpdate. Unlike the press gate, this uses
	/// scaled time, which stands still while Time.timeScale is 0.
	/// </summary>
	public float SmoothMoveUpdate = .2f;
	/// <summary>
	/// Awake rolls speed once, as a float between speed_LOW and speed_Max, so somewhere from 25 to
	/// 40.
	/// </summary>
	private float
		speed_Max = 40f,
		speed_LOW = 25f,
		speed;
	
	//move speed position
	public float smoothTime = 0.8f;
	/// <summary>
	/// Awake overwrites this with GameObject.Find("Player"), replacing any Inspector value. Find
	/// returns null when no active object has that name.
	/// </summary>
	public GameObject target;
	private Vector3 velocity = Vector3.zero;
	
	/// <summary>
	/// Activate_Button_Region reads howManyButtoons and the three Press textures, so those
	/// Inspector values must be in place before Awake runs. The prompts exist before OnGUI can
	/// first draw them.
	/// </summary>
	void Awake()
	{
		// Time.realtimeSinceStartup still advances while Time.timeScale is 0, so this gate and every
		// later reset measure real spacing between presses even during the freeze.
		Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
		Activate_Button_Region();
		speed = Random.Range(speed_LOW, speed_Max);
		GuiEnemyCutScene.SetActive(false);
		
		Whole_Anime_time = timePerButton * howManyButtoons;
		
		target = GameObject.Find("Player");	
		Time_SmoothMoveUpdate = Time.time + SmoothMoveUpdate;
	}
	
	/// <summary>
	/// The one object whose entry starts the sequence. OnTriggerEnter compares by reference, so
	/// another object with the same name or tag does not count.
	/// </summary>
	public GameObject Hitbox;
	
	/// <summary>
	/// Divisors for each slot's screen position: x is Screen.width / Xmov_n and y is Screen.height
	/// / Ymov_n. On a 1920×1080 screen, Xmov_1 = 4 and Ymov_1 = 2 put slot 1's top-left corner at
	/// (480, 540). Larger values move a slot toward the top-left of the screen.
	/// </summary>
	public float 
		Xmov_1,		Ymov_1,
		Xmov_2,		Ymov_2,
		Xmov_3,		Ymov_3,
		Xmov_4,		Ymov_4,
		Xmov_5,		Ymov_5,
		Xmov_6,		Ymov_6,
		Xmov_7,		Ymov_7;
	
	
	/// <summary>
	/// Three sets of three. The Press textures show a pending prompt. Once a slot is judged, OnGUI
	/// swaps in the Right or Wrong texture for the letter actually pressed, not the letter that was
	/// asked for.
	/// </summary>
	public Texture
		Press_A_button_Texture,
		Press_B_button_Texture,
		Press_C_button_Texture,
		
		Right_Button_Pressed_A,
		Right_Button_Pressed_B,
		Right_Button_Pressed_C,
		
		Wrong_Button_Pressed_A,
		Wrong_Button_Pressed_B,
		Wrong_Button_Pressed_C;
	
	/// <summary>
	/// Texture currently drawn in each slot. Activate_Button_Region sets it from the Press
	/// textures, and OnGUI replaces it once when that slot is judged.
	/// </summary>
	private Texture
		Spot_1,
		Spot_2,
		Spot_3,
		Spot_4,
		Spot_5,
		Spot_6,
		Spot_7;
	
	/// <summary>
	/// One roll per slot. The same value decides both which prompt is shown and which press counts
	/// as right, so the thresholds in Activate_Button_Region and OnGUI must stay in step.
	/// </summary>
	private float
		Rand_Spot_1,
		Rand_Spot_2,
		Rand_Spot_3,
		Rand_Spot_4,
		Rand_Spot_5,
		Rand_Spot_6,
		Rand_Spot_7;
	
	/// <summary>
	/// Unity can call OnGUI several times per frame for different events, and both the drawing and
	/// the input checks run on each call. The real-time gate stops presses closer together than
	/// Button_Spacing_Time from being accepted.
	/// </summary>
	void OnGUI()
	{		
		if(ActivateGui == false) return;
		// Draws slots 1 through howManyButtoons, each in a box Screen.width/8 by Screen.height/8
		// in size, using integer division (240×135 at 1920×1080). ScaleToFit with an aspect of 0
		// keeps the texture's own aspect inside that box, with alpha blending on.
		switch (howManyButtoons)
		{
		// Slots beyond howManyButtoons are never drawn, even if the input switch below later
		// changes their textures.
		case 1:
			GUI.DrawTexture(new Rect(Screen.width / Xmov_1, Screen.height / Ymov_1, Screen.width/8, Screen.height/8), Spot_1, ScaleMode.ScaleToFit, true, 0);
			break;
			
		case 2:
			GUI.DrawTexture(new Rect(Screen.width / Xmov_1, Screen.height / Ymov_1, Screen.width/8, Screen.height/8), Spot_1, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_2, Screen.height / Ymov_2, Screen.width/8, Screen.height/8), Spot_2, ScaleMode.ScaleToFit, true, 0);
			break;
			
		case 3:
			GUI.DrawTexture(new Rect(Screen.width / Xmov_1, Screen.height / Ymov_1, Screen.width/8, Screen.height/8), Spot_1, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_2, Screen.height / Ymov_2, Screen.width/8, Screen.height/8), Spot_2, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_3, Screen.height / Ymov_3, Screen.width/8, Screen.height/8), Spot_3, ScaleMode.ScaleToFit, true, 0);
			break;
			
		case 4:
			GUI.DrawTexture(new Rect(Screen.width / Xmov_1, Screen.height / Ymov_1, Screen.width/8, Screen.height/8), Spot_1, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_2, Screen.height / Ymov_2, Screen.width/8, Screen.height/8), Spot_2, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_3, Screen.height / Ymov_3, Screen.width/8, Screen.height/8), Spot_3, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_4, Screen.height / Ymov_4, Screen.width/8, Screen.height/8), Spot_4, ScaleMode.ScaleToFit, true, 0);
			break;
			
		case 5:
			GUI.DrawTexture(new Rect(Screen.width / Xmov_1, Screen.height / Ymov_1, Screen.width/8, Screen.height/8), Spot_1, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_2, Screen.height / Ymov_2, Screen.width/8, Screen.height/8), Spot_2, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_3, Screen.height / Ymov_3, Screen.width/8, Screen.height/8), Spot_3, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_4, Screen.height / Ymov_4, Screen.width/8, Screen.height/8), Spot_4, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_5, Screen.height / Ymov_5, Screen.width/8, Screen.height/8), Spot_5, ScaleMode.ScaleToFit, true, 0);
			break;
			
		case 6:
			GUI.DrawTexture(new Rect(Screen.width / Xmov_1, Screen.height / Ymov_1, Screen.width/8, Screen.height/8), Spot_1, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_2, Screen.height / Ymov_2, Screen.width/8, Screen.height/8), Spot_2, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_3, Screen.height / Ymov_3, Screen.width/8, Screen.height/8), Spot_3, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_4, Screen.height / Ymov_4, Screen.width/8, Screen.height/8), Spot_4, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_5, Screen.height / Ymov_5, Screen.width/8, Screen.height/8), Spot_5, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_6, Screen.height / Ymov_6, Screen.width/8, Screen.height/8), Spot_6, ScaleMode.ScaleToFit, true, 0);
			break;
			
		case 7:
			GUI.DrawTexture(new Rect(Screen.width / Xmov_1, Screen.height / Ymov_1, Screen.width/8, Screen.height/8),Spot_1, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_2, Screen.height / Ymov_2, Screen.width/8, Screen.height/8),Spot_2, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_3, Screen.height / Ymov_3, Screen.width/8, Screen.height/8),Spot_3, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_4, Screen.height / Ymov_4, Screen.width/8, Screen.height/8),Spot_4, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_5, Screen.height / Ymov_5, Screen.width/8, Screen.height/8),Spot_5, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_6, Screen.height / Ymov_6, Screen.width/8, Screen.height/8),Spot_6, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / Xmov_7, Screen.height / Ymov_7, Screen.width/8, Screen.height/8),Spot_7, ScaleMode.ScaleToFit, true, 0);
			break;
			
		default:
			break;
			
		}
		
		// Input is read only after the gate has passed. Every accepted press, right or wrong,
		// moves the next gate Button_Spacing_Time seconds ahead: a press at real time 12.0 with
		// the default 0.3 blocks input until after 12.3.
		if(Time.realtimeSinceStartup > Holder_Button_Spacing_Time)
		{
			// Judges only the slot at Button_List_CountDown. A is tested before B, and B before C,
			// so if more than one reports a press in the same call, only the first in that order
			// is taken.
			switch (Button_List_CountDown) {
			case 1:
				// A is right when the roll is above 2, B when it is strictly between 1 and 2, and
				// C when it is below 1. For a roll of 1.5, slot 1 shows the B prompt. Pressing B
				// swaps in Right_Button_Pressed_B, while pressing A swaps in
				// Wrong_Button_Pressed_A and adds a miss.
				if(CFInput.GetButtonDown("A"))
				{
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_1 > 2){
						Spot_1 = Right_Button_Pressed_A;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_1 = Wrong_Button_Pressed_A;
					}
					// The counter advances after a wrong press too, so a missed slot cannot be
					// retried.
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("B")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_1 > 1 && Rand_Spot_1 < 2){
						Spot_1 = Right_Button_Pressed_B;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_1 = Wrong_Button_Pressed_B;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("C")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_1 < 1){
						Spot_1 = Right_Button_Pressed_C;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_1 = Wrong_Button_Pressed_C;
					}
					Button_List_CountDown++;
				}
				break;
			// Cases 2 to 7 repeat case 1 using that slot's Spot and Rand_Spot fields. Any change
			// to the rules has to be made in all seven cases.
			case 2:
				if(CFInput.GetButtonDown("A"))
				{
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_2 > 2){
						Spot_2 = Right_Button_Pressed_A;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_2 = Wrong_Button_Pressed_A;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("B")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_2 > 1 && Rand_Spot_2 < 2){
						Spot_2 = Right_Button_Pressed_B;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_2 = Wrong_Button_Pressed_B;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("C")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_2 < 1){
						Spot_2 = Right_Button_Pressed_C;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_2 = Wrong_Button_Pressed_C;
					}
					Button_List_CountDown++;
				}
				break;
			case 3:
				if(CFInput.GetButtonDown("A"))
				{
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_3 > 2){
						Spot_3 = Right_Button_Pressed_A;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_3 = Wrong_Button_Pressed_A;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("B")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_3 > 1 && Rand_Spot_3 < 2){
						Spot_3 = Right_Button_Pressed_B;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_3 = Wrong_Button_Pressed_B;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("C")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_3 < 1){
						Spot_3 = Right_Button_Pressed_C;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_3 = Wrong_Button_Pressed_C;
					}
					Button_List_CountDown++;
				}
				break;
			case 4:
				if(CFInput.GetButtonDown("A"))
				{
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_4 > 2){
						Spot_4 = Right_Button_Pressed_A;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_4 = Wrong_Button_Pressed_A;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("B")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_4 > 1 && Rand_Spot_4 < 2){
						Spot_4 = Right_Button_Pressed_B;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_4 = Wrong_Button_Pressed_B;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("C")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_4 < 1){
						Spot_4 = Right_Button_Pressed_C;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_4 = Wrong_Button_Pressed_C;
					}
					Button_List_CountDown++;
				}
				break;
			case 5:
				if(CFInput.GetButtonDown("A"))
				{
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_5 > 2){
						Spot_5 = Right_Button_Pressed_A;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_5 = Wrong_Button_Pressed_A;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("B")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_5 > 1 && Rand_Spot_5 < 2){
						Spot_5 = Right_Button_Pressed_B;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_5 = Wrong_Button_Pressed_B;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("C")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_5 < 1){
						Spot_5 = Right_Button_Pressed_C;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_5 = Wrong_Button_Pressed_C;
					}
					Button_List_CountDown++;
				}
				break;
			case 6:
				if(CFInput.GetButtonDown("A"))
				{
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_6 > 2){
						Spot_6 = Right_Button_Pressed_A;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_6 = Wrong_Button_Pressed_A;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("B")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_6 > 1 && Rand_Spot_6 < 2){
						Spot_6 = Right_Button_Pressed_B;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_6 = Wrong_Button_Pressed_B;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("C")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_6 < 1){
						Spot_6 = Right_Button_Pressed_C;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_6 = Wrong_Button_Pressed_C;
					}
					Button_List_CountDown++;
				}
				break;
			case 7:
				if(CFInput.GetButtonDown("A"))
				{
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_7 > 2){
						Spot_7 = Right_Button_Pressed_A;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_7 = Wrong_Button_Pressed_A;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("B")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_7 > 1 && Rand_Spot_7 < 2){
						Spot_7 = Right_Button_Pressed_B;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_7 = Wrong_Button_Pressed_B;
					}
					Button_List_CountDown++;
				}else if (CFInput.GetButtonDown("C")) {
					Holder_Button_Spacing_Time = Button_Spacing_Time + Time.realtimeSinceStartup;
					if(Rand_Spot_7 < 1){
						Spot_7 = Right_Button_Pressed_C;
					}else{
						HowMany_WrongButtons_Pressed++;
						Spot_7 = Wrong_Button_Pressed_C;
					}
					Button_List_CountDown++;
				}
				break;
			
			// For any counter value outside 1 to 7, the buttons are not checked at all.
			default:
				break;
				
			}
		}
	}
	
	void Update()
	{
		if(ActivateGui == true)
		{
		}
	}
	
	//activates gui once we hit the hitbox
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject == Hitbox)
		{
			// Showing the cut-scene object, setting the deadline, raising ActivateGui and freezing
			// time all happen in this one call. The next OnGUI call starts drawing the prompts and
			// reading presses.
			GuiEnemyCutScene.SetActive(true);
			// TimeHolder is set from Time.realtimeSinceStartup, which keeps advancing while timeScale
			// is 0.
			TimeHolder = Whole_Anime_time + Time.realtimeSinceStartup;
			ActivateGui = true;
			Time.timeScale = 0;
		}
	}
	
	
	//This Function will select the buttons depending on 1 to 7. unless stated otherwise. This is the max amoutt you can activate.
	void Activate_Button_Region()
	{	
		// Case n rolls and classifies slots 1 to n only. Higher slots keep their defaults: a roll
		// of 0 and no texture. Any count outside 1 to 7 matches no case and rolls nothing.
		switch (howManyButtoons)
		{
		case 1:
			
			// Random.Range with float arguments can return either end of its range, so a roll lies
			// anywhere in [0, 3].
			Rand_Spot_1 = Random.Range(0f, 3f);
			
			// Above 2 picks A, and strictly between 1 and 2 picks B. Everything else, including
			// exactly 1 and exactly 2, picks C. For example, 2.7 gives A, 1.2 gives B and 0.4
			// gives C.
			if(Rand_Spot_1 > 2)
			{
				Spot_1 = Press_A_button_Texture;
			}
			else if(Rand_Spot_1 > 1 && Rand_Spot_1 < 2)
			{
				Spot_1 = Press_B_button_Texture;
			}
			else
			{
				Spot_1 = Press_C_button_Texture;
			}
			
			break;
			
		case 2:
			// Each case makes all its rolls first, then classifies them in slot order with the
			// same thresholds as case 1.
			Rand_Spot_1 = Random.Range(0f, 3f);
			Rand_Spot_2 = Random.Range(0f, 3f);
			
			if(Rand_Spot_1 > 2)
			{
				Spot_1 = Press_A_button_Texture;
			}
			else if(Rand_Spot_1 > 1 && Rand_Spot_1 < 2)
			{
				Spot_1 = Press_B_button_Texture;
			}
			else
			{
				Spot_1 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_2 > 2)
			{
				Spot_2 = Press_A_button_Texture;
			}
			else if(Rand_Spot_2 > 1 && Rand_Spot_2 < 2)
			{
				Spot_2 = Press_B_button_Texture;
			}
			else
			{
				Spot_2 = Press_C_button_Texture;
			}

			break;
			
		case 3:
			Rand_Spot_1 = Random.Range(0f, 3f);
			Rand_Spot_2 = Random.Range(0f, 3f);
			Rand_Spot_3 = Random.Range(0f, 3f);
			
			if(Rand_Spot_1 > 2)
			{
				Spot_1 = Press_A_button_Texture;
			}
			else if(Rand_Spot_1 > 1 && Rand_Spot_1 < 2)
			{
				Spot_1 = Press_B_button_Texture;
			}
			else
			{
				Spot_1 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_2 > 2)
			{
				Spot_2 = Press_A_button_Texture;
			}
			else if(Rand_Spot_2 > 1 && Rand_Spot_2 < 2)
			{
				Spot_2 = Press_B_button_Texture;
			}
			else
			{
				Spot_2 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_3 > 2)
			{
				Spot_3 = Press_A_button_Texture;
			}
			else if(Rand_Spot_3 > 1 && Rand_Spot_3 < 2)
			{
				Spot_3 = Press_B_button_Texture;
			}
			else
			{
				Spot_3 = Press_C_button_Texture;
			}
			
			break;
			
		case 4:
			Rand_Spot_1 = Random.Range(0f, 3f);
			Rand_Spot_2 = Random.Range(0f, 3f);
			Rand_Spot_3 = Random.Range(0f, 3f);
			Rand_Spot_4 = Random.Range(0f, 3f);
			
			if(Rand_Spot_1 > 2)
			{
				Spot_1 = Press_A_button_Texture;
			}
			else if(Rand_Spot_1 > 1 && Rand_Spot_1 < 2)
			{
				Spot_1 = Press_B_button_Texture;
			}
			else
			{
				Spot_1 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_2 > 2)
			{
				Spot_2 = Press_A_button_Texture;
			}
			else if(Rand_Spot_2 > 1 && Rand_Spot_2 < 2)
			{
				Spot_2 = Press_B_button_Texture;
			}
			else
			{
				Spot_2 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_3 > 2)
			{
				Spot_3 = Press_A_button_Texture;
			}
			else if(Rand_Spot_3 > 1 && Rand_Spot_3 < 2)
			{
				Spot_3 = Press_B_button_Texture;
			}
			else
			{
				Spot_3 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_4 > 2)
			{
				Spot_4 = Press_A_button_Texture;
			}
			else if(Rand_Spot_4 > 1 && Rand_Spot_4 < 2)
			{
				Spot_4 = Press_B_button_Texture;
			}
			else
			{
				Spot_4 = Press_C_button_Texture;
			}
			
			break;
			
		case 5:
			Rand_Spot_1 = Random.Range(0f, 3f);
			Rand_Spot_2 = Random.Range(0f, 3f);
			Rand_Spot_3 = Random.Range(0f, 3f);
			Rand_Spot_4 = Random.Range(0f, 3f);
			Rand_Spot_5 = Random.Range(0f, 3f);
			
			if(Rand_Spot_1 > 2)
			{
				Spot_1 = Press_A_button_Texture;
			}
			else if(Rand_Spot_1 > 1 && Rand_Spot_1 < 2)
			{
				Spot_1 = Press_B_button_Texture;
			}
			else
			{
				Spot_1 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_2 > 2)
			{
				Spot_2 = Press_A_button_Texture;
			}
			else if(Rand_Spot_2 > 1 && Rand_Spot_2 < 2)
			{
				Spot_2 = Press_B_button_Texture;
			}
			else
			{
				Spot_2 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_3 > 2)
			{
				Spot_3 = Press_A_button_Texture;
			}
			else if(Rand_Spot_3 > 1 && Rand_Spot_3 < 2)
			{
				Spot_3 = Press_B_button_Texture;
			}
			else
			{
				Spot_3 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_4 > 2)
			{
				Spot_4 = Press_A_button_Texture;
			}
			else if(Rand_Spot_4 > 1 && Rand_Spot_4 < 2)
			{
				Spot_4 = Press_B_button_Texture;
			}
			else
			{
				Spot_4 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_5 > 2)
			{
				Spot_5 = Press_A_button_Texture;
			}
			else if(Rand_Spot_5 > 1 && Rand_Spot_5 < 2)
			{
				Spot_5 = Press_B_button_Texture;
			}
			else
			{
				Spot_5 = Press_C_button_Texture;
			}
			
			break;
			
		case 6:
			Rand_Spot_1 = Random.Range(0f, 3f);
			Rand_Spot_2 = Random.Range(0f, 3f);
			Rand_Spot_3 = Random.Range(0f, 3f);
			Rand_Spot_4 = Random.Range(0f, 3f);
			Rand_Spot_5 = Random.Range(0f, 3f);
			Rand_Spot_6 = Random.Range(0f, 3f);
			
			if(Rand_Spot_1 > 2)
			{
				Spot_1 = Press_A_button_Texture;
			}
			else if(Rand_Spot_1 > 1 && Rand_Spot_1 < 2)
			{
				Spot_1 = Press_B_button_Texture;
			}
			else
			{
				Spot_1 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_2 > 2)
			{
				Spot_2 = Press_A_button_Texture;
			}
			else if(Rand_Spot_2 > 1 && Rand_Spot_2 < 2)
			{
				Spot_2 = Press_B_button_Texture;
			}
			else
			{
				Spot_2 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_3 > 2)
			{
				Spot_3 = Press_A_button_Texture;
			}
			else if(Rand_Spot_3 > 1 && Rand_Spot_3 < 2)
			{
				Spot_3 = Press_B_button_Texture;
			}
			else
			{
				Spot_3 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_4 > 2)
			{
				Spot_4 = Press_A_button_Texture;
			}
			else if(Rand_Spot_4 > 1 && Rand_Spot_4 < 2)
			{
				Spot_4 = Press_B_button_Texture;
			}
			else
			{
				Spot_4 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_5 > 2)
			{
				Spot_5 = Press_A_button_Texture;
			}
			else if(Rand_Spot_5 > 1 && Rand_Spot_5 < 2)
			{
				Spot_5 = Press_B_button_Texture;
			}
			else
			{
				Spot_5 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_6 > 2)
			{
				Spot_6 = Press_A_button_Texture;
			}
			else if(Rand_Spot_6 > 1 && Rand_Spot_6 < 2)
			{
				Spot_6 = Press_B_button_Texture;
			}
			else
			{
				Spot_6 = Press_C_button_Texture;
			}
			
			break;
			
		// Seven is the largest count handled, and it fills every slot that OnGUI can draw.
		case 7:
			Rand_Spot_1 = Random.Range(0f, 3f);
			Rand_Spot_2 = Random.Range(0f, 3f);
			Rand_Spot_3 = Random.Range(0f, 3f);
			Rand_Spot_4 = Random.Range(0f, 3f);
			Rand_Spot_5 = Random.Range(0f, 3f);
			Rand_Spot_6 = Random.Range(0f, 3f);
			Rand_Spot_7 = Random.Range(0f, 3f);
			
			if(Rand_Spot_1 > 2)
			{
				Spot_1 = Press_A_button_Texture;
			}
			else if(Rand_Spot_1 > 1 && Rand_Spot_1 < 2)
			{
				Spot_1 = Press_B_button_Texture;
			}
			else
			{
				Spot_1 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_2 > 2)
			{
				Spot_2 = Press_A_button_Texture;
			}
			else if(Rand_Spot_2 > 1 && Rand_Spot_2 < 2)
			{
				Spot_2 = Press_B_button_Texture;
			}
			else
			{
				Spot_2 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_3 > 2)
			{
				Spot_3 = Press_A_button_Texture;
			}
			else if(Rand_Spot_3 > 1 && Rand_Spot_3 < 2)
			{
				Spot_3 = Press_B_button_Texture;
			}
			else
			{
				Spot_3 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_4 > 2)
			{
				Spot_4 = Press_A_button_Texture;
			}
			else if(Rand_Spot_4 > 1 && Rand_Spot_4 < 2)
			{
				Spot_4 = Press_B_button_Texture;
			}
			else
			{
				Spot_4 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_5 > 2)
			{
				Spot_5 = Press_A_button_Texture;
			}
			else if(Rand_Spot_5 > 1 && Rand_Spot_5 < 2)
			{
				Spot_5 = Press_B_button_Texture;
			}
			else
			{
				Spot_5 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_6 > 2)
			{
				Spot_6 = Press_A_button_Texture;
			}
			else if(Rand_Spot_6 > 1 && Rand_Spot_6 < 2)
			{
				Spot_6 = Press_B_button_Texture;
			}
			else
			{
				Spot_6 = Press_C_button_Texture;
			}
			
			if(Rand_Spot_7 > 2)
			{
				Spot_7 = Press_A_button_Texture;
			}
			else if(Rand_Spot_7 > 1 && Rand_Spot_7 < 2)
			{
				Spot_7 = Press_B_button_Texture;
			}
			else
			{
				Spot_7 = Press_C_button_Texture;
			}
			
			break;
			
		// Other counts leave every Spot texture unset, so OnGUI has nothing to draw.
		default:
			break;
		}
		
	}
}
