/*
 * Tracks the boss's power as a bar whose Y scale shrinks one step per trigger hit and regrows one
 * step every TimeBeforeHealing seconds. Once power is spent, the player object is switched off and
 * Dead is set. FixedUpdate then starts the cutscene timers, and OnGUI shows Cut1, then Cut2 with
 * audio paused, then loads the next scene.
 */
using UnityEngine;

public class Boss_Power_Script : MonoBehaviour {
	public AudioClip StageCompletedChime;
	public AudioSource BossMoanSoundSource;
	public Texture2D BlackTexture;
	public bool CutSceneOnorOff;
	public Texture2D Cut1;
	public Texture2D Cut2;
	public string one;
	public string two;
	public float AspectRatio;
	public float posX;
	public float posY;
	public float fontSize;
	private float howLongToShowCut1 = 3;
	private float Holder_howLongToShowCut1;
	private float howLongToShowCut2 = 0.5f;
	private float Holder_howLongToShowCut2;
	public bool IsThisHarrierScene;
	public bool Dead;
	public float TimeAfterDeathBeforeRestart;
	private bool fastTest = false;
	private bool DeathTimeGate = true;
	public GameObject Attacking_Enemy;
	public bool Hit_Gate = false;
	public Vector3 Hit_Vect_Holder ;
	public Transform PowerBarTransform;
	public int PowerAmountMax = 100;
	private int PowerAmount;
	public float TimeBeforeHealing = 14;
	private float powerIncrement;
	private float Yscale;
	public float Xscreen;
	public float Yscreen;
	private float GUIPlaccmentX;
	private float GUIPlaccmentY;
	private GameObject Player;
	private float timeTemp;
	public static ManPowerEW manPowerEW;
	private bool ClipGate = false;

	void OnGUI()
	{
		// Button text scales with screen height; 0.05 at 1080 pixels gives 54.
		GUI.skin.button.fontSize = (int)(fontSize * Screen.height);

		if(CutSceneOnorOff)
		{
			if(Holder_howLongToShowCut1 > Time.time) 
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),BlackTexture);
				// The black fill goes under the cut image, which is drawn at a fixed 1.27 aspect,
				// so any uncovered area stays black.
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Cut1,ScaleMode.StretchToFill, true, 1.27f);
				
			}
			else if(Holder_howLongToShowCut2 > Time.time)
			{
				AudioListener.pause = true;
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),BlackTexture);
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Cut2,ScaleMode.StretchToFill, true,1.27f);
			}else {
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),BlackTexture);
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Cut2,ScaleMode.StretchToFill, true,1.27f);
				// Cut2 stays drawn while the next scene in build order is loaded.
				Application.LoadLevel(Application.loadedLevel + 1);
			}
		}

	}

	void Start () {
		
		if(fastTest)
			PowerAmountMax = 1;
		if(IsThisHarrierScene)
			Player = GameObject.Find("Player");
		else
			Player = GameObject.Find("Shooter");
		Yscale = PowerBarTransform.localScale.y;
		PowerAmount = PowerAmountMax;
		// One point's share of the bar; a scale of 2 over 100 points gives 0.02 per point.
		powerIncrement = Yscale /PowerAmount;
		timeTemp = Time.time + TimeBeforeHealing;
	}
	
	void FixedUpdate () {

		if(Time.time > timeTemp && !Dead)
		{
			timeTemp =Time.time + TimeBeforeHealing;
			RaisePower();	
		}
		else if(!ClipGate && Dead)
		{
			Holder_howLongToShowCut1 = howLongToShowCut1 + Time.time;
			// Both timers are measured from the same moment, so Cut1 ends 3 s after death and Cut2
			// 0.5 s after that.
			Holder_howLongToShowCut2 = howLongToShowCut1 + howLongToShowCut2 + Time.time;
			CutSceneOnorOff = true;
			// ClipGate makes this branch run once, so later ticks do not push the timers back.
			ClipGate =true;
		}
	}
	 void OnTriggerEnter(Collider other)
	{
		// Any trigger entering counts as a hit, whatever the object.
		LowerPower();
	}
	private void RaisePower()
	{
		
		if(PowerAmount < PowerAmountMax)
		{
			Yscale = Yscale + powerIncrement;
			PowerBarTransform.localScale = new Vector3 (PowerBarTransform.localScale.x, Yscale, PowerBarTransform.localScale.z);
			PowerAmount = PowerAmount +1;
		}
	}
	private void LowerPower()
	{
		// Points are awarded for every hit, even when power is already at zero.
		PointSystem.pointSystem.AddPoints();
		if(PowerAmount > 0)
		{
			Yscale = Yscale - powerIncrement;
			PowerBarTransform.localScale = new Vector3 (PowerBarTransform.localScale.x, Yscale, PowerBarTransform.localScale.z);
			PowerAmount = PowerAmount - 1;
		}
		else if(DeathTimeGate)
		{
			// Death follows only when no ManPowerEW instance exists or its PowerAmount is zero or
			// more.
			if(ManPowerEW.manPowerEW == null || ManPowerEW.manPowerEW.PowerAmount >= 0)
			{
				BossMoanSoundSource.Stop();
				Player.SetActive(false);
				Dead = true;
			}
		}
	}
}
