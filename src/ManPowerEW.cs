using UnityEngine;
using System.Collections;

/// <summary>
/// Player health bar, healing, hit handling and restart on death.
/// </summary>
public class ManPowerEW : MonoBehaviour {
	
	public static ManPowerEW manPowerEW;
	
	private bool ShowCrossBones = false;
	public Texture2D CrossBones;
	
	
	public bool Dead = false;
	
	public int PowerAmountMax = 10;
	
	
	public GameObject FadeInPrefab;	//--- For respawn effect when you die
	public Transform FadeInPlace;
	
	
	public GameObject Attacking_Enemy;
	public CharacterController controller;
	
	public bool Hit_Gate = false;
	public Vector3 Hit_Vect_Holder;
	
	
	public AudioClip GetHit;
	
	/****HEALTH SYSTEM*********/
	public Transform PowerBarTransform;	// main transform you change
	public int PowerAmount;			// Starting Amount
	private float powerIncrement;	// What each square safe hit is worth
	private float Yscale;			// Start Amount
	public float TimeBeforeHealing = 17f;
	
	/***** GUI and scores********/
	public float Xscreen;
	public float Yscreen;
	public int playerScore;
	
	public float EnergyPoint = 0;
	
	public TextMesh PlayerScoreGui;
	
	
	float GUIPlaccmentX;
	float GUIPlaccmentY;
	float timeTemp;
	
	private float TimeAfterDeathBeforeRestart = 2f;
	
	/// <summary>
	/// Makes sure the death sequence and restart time are set only once.
	/// </summary>
	private bool DeathTimeGate =true;// -- to make sure lowerpower()  is not called once death to recall timeafterdeath...
	
	void OnGUI()
	{
		if(ShowCrossBones)
		{
			GUI.Box(new Rect(Screen.width, Screen.height, Screen.width, Screen.height), "1");
		    GUI.DrawTexture(new Rect(0, 0,Screen.width,Screen.height), CrossBones, ScaleMode.ScaleToFit, true, 1.27f);
		}
	}
	
	void Start () 
	{
		PointSystem.pointSystem.ShowAndStart();
		
		PointSystem.pointSystem.HarrierStageOrNo = false;
		
		
		manPowerEW = this;
		AudioListener.volume = 1f;
		
		// The bar's initial height is split into PowerAmountMax steps, e.g. a height of 5 with 10
		// points gives 0.5 per point.
		Yscale = PowerBarTransform.localScale.y;
		PowerAmount = PowerAmountMax;
		powerIncrement =Yscale/PowerAmount;
		timeTemp = Time.time + TimeBeforeHealing;
	}
	
	public void UpdateScore()
	{
	}
	
	void FixedUpdate()
	{
		//--heal
		if(Time.time >timeTemp && Dead == false)
		{
			// Healing adds one point every TimeBeforeHealing seconds while alive.
			timeTemp = Time.time + TimeBeforeHealing;
			RaisePower();
		}
			
		
		else if (Dead == true && Time.time > TimeAfterDeathBeforeRestart)
		{
			Application.LoadLevel(Application.loadedLevelName);
		}
	}

	// if hit by enemy big guy
	void OnTriggerEnter()
	{
		// Hits taken while dashing are ignored.
		if(HUman2dController.hUman2dController.Dash == false)
		{
			LowerPower();
		}
	}
	
	// Raises power by "1" and makes it the proper length
	void RaisePower()
	{
		if(PowerAmount <PowerAmountMax)
		{
			Yscale= Yscale + powerIncrement;
			PowerBarTransform.localScale = new Vector3(PowerBarTransform.localScale.x, Yscale, PowerBarTransform.localScale.z);
			PowerAmount ++;
		}
	}// - end raisePower
			
	// Lowers power by "1" and makes it the proper length,
	void LowerPower()
	{
		if(PowerAmount >0)
		{
			audio.PlayOneShot(GetHit, .3f);
			Yscale= Yscale - powerIncrement;
			PowerBarTransform.localScale = new Vector3(PowerBarTransform.localScale.x, Yscale, PowerBarTransform.localScale.z);
			PowerAmount = PowerAmount-1;
			
			PointSystem.pointSystem.PlayerHitPointDeduction();
		}
		
		else if (DeathTimeGate == true)
		{
			PointSystem.pointSystem.PlayerHitPointDeduction();
			
			DeathTimeGate = false;
			TimeAfterDeathBeforeRestart = Time.time + TimeAfterDeathBeforeRestart;
			Dead = true;
			HUman2dController.hUman2dController.Die();
			StartCoroutine(DieActionCourse());
		}
		
		
	}// -end lower power
	
	
	IEnumerator DieActionCourse()
	{
		// The cross-bones overlay and losing a man happen 1s after death, before the 2s reload.
		yield return new WaitForSeconds(1);
		
		PointSystem.pointSystem.TakeExtraMen();
		
		ShowCrossBones = true;
		
		
		
	}
}
