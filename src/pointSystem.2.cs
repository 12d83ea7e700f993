/*
 * Keeps one persistent power meter whose bar height is split into PowerAmountMax equal steps. Each
 * trigger entry removes one step, and every TimeBeforeHealing seconds FixedUpdate restores one. A
 * hit at zero power kills the player and spawns the fade prefab. The score text is rewritten from
 * playerScore only when UpdateScore is called.
 */
using UnityEngine;

public class pointSystem : MonoBehaviour {
	public static pointSystem defensepoints;
	public GameObject FadeInPrefab;
	public Transform FadeInPlace;
	public Transform PowerBarTransform;
	public int PowerAmountMax = 10;
	private int PowerAmount;
	private float powerIncrement;
	private float Yscale;
	public float TimeBeforeHealing = 17f;
	public float Xscreen;
	public float Yscreen;
	public int playerScore;
	public float EnergyPoint;
	public TextMesh PlayerScoreGui;
	private float GUIPlaccmentX;
	private float GUIPlaccmentY;
	private float timeTemp;

	private void Awake ()
	{

		// The first instance becomes the shared one and survives scene loads; any later duplicate
		// destroys itself.
		if (defensepoints == null) {
			DontDestroyOnLoad (gameObject);
			defensepoints = this;
		} else if (defensepoints != this) {
			Destroy (gameObject);
		}
	}

	// Use this for initialization
	void Start () 
	{
		AudioListener.volume = 1.0f;
		Yscale = PowerBarTransform.localScale.y;
		PowerAmount = PowerAmountMax;
		// Step size comes from the starting scale; for example, a Y scale of 2 and a maximum of 10
		// give 0.2 per step.
		powerIncrement = Yscale / PowerAmount;
		timeTemp = Time.time + TimeBeforeHealing;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void FixedUpdate()
	{
		// Heals at most once per TimeBeforeHealing window, checked on physics ticks.
		if (Time.time > timeTemp) 
		{
			timeTemp = Time.time + TimeBeforeHealing;
			RaisePower ();
		}
	}
	
	public void UpdateScore()
	{
		PlayerScoreGui.text = "Score: " + playerScore;
	}

	void OnTriggerEnter()
	{
		LowerPower ();
	}

	void RaisePower()
	{
		// Healing stops once the count reaches the maximum, so the bar does not grow beyond its
		// full height.
		if (PowerAmount < PowerAmountMax) 
		{
			Yscale = Yscale + powerIncrement;
			PowerBarTransform.localScale = new Vector3 (PowerBarTransform.localScale.x, Yscale, PowerBarTransform.localScale.z);
			PowerAmount = PowerAmount + 1;
		}
	}

	void LowerPower()
	{
		// Power starts at the maximum, so with a maximum of 10, ten hits bring it to zero and the
		// eleventh calls Die.
		if (PowerAmount > 0) 
		{
			Yscale = Yscale - powerIncrement;
			PowerBarTransform.localScale = new Vector3 (PowerBarTransform.localScale.x, Yscale, PowerBarTransform.localScale.z);
			PowerAmount = PowerAmount - 1;
		} 
		else 
		{
			HUman2dController.hUman2dController.Die();
			Instantiate (FadeInPrefab, FadeInPlace.position, Quaternion.identity);
		}
	}

}
