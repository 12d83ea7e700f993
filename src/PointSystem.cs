/*
 * Keeps score and stage progress through a static pointSystem instance. Other scripts report
 * events through MinionSpawned, MinionKilled, CoinCollected, PlayerHitPointDeduction and
 * AddPoints. On Harrier stages, Update moves GameState through three phases: kill enough minions,
 * then collect enough coins, then call HarrierGameManager to activate the boss. On other stages it
 * only refreshes the score text. Each level load resets the counters from HarrierGameManager.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class PointSystem : MonoBehaviour
{	
	public static PointSystem pointSystem;
	bool fastTest = false;
	string LevelMarker;

	public Text Coin_CountCountText;
	public GameObject Object_Coin_CountCountText;
	public int HowMany_CoinsPlayerHas;
	int HowManyCoinsMustPlayerCollect = 10;
	int Revert_HowMany_CoinsToCollect;
	public Text MinionCountText;
	public GameObject MinionCountObject;

	int How_Many_Minions_Must_Die = 15;
	int Revert_HowManyMinionsMustDie;
	int How_Many_Minions_Killed;
	public int MaxBadGuyMinionInScene;
	public int CurrentMinionAmount;
	public bool MinionGateOpen = true;
	public AudioClip StageCompletedChime;
	int PlayerDeductWhenHit = 50;
	
	private void OnLevelWasLoaded()
	{
		// The kill target rises by one only when the loaded level's name differs from the previous
		// one, so 15 becomes 16 on the first new level and stays 16 on a reload.
		if(LevelMarker != Application.loadedLevelName){How_Many_Minions_Must_Die = How_Many_Minions_Must_Die + 1;}
		LevelMarker = Application.loadedLevelName;

		if(Application.loadedLevelName != "StartMenu")
		{	
			HarrierStageOrNo = HarrierGameManager.harrierGameManager.HarrierStageOrNo;

			MinionCountObject.SetActive(true);

			// The coin counter is hidden on Harrier stages until the kill phase is over.
			Object_Coin_CountCountText.SetActive(HarrierStageOrNo == false);		
			GameState = 1;

			MaxBadGuyMinionInScene = HarrierGameManager.harrierGameManager.MaxBadGuyMinionInScene;

			HowMany_CoinsPlayerHas = 0;
			CurrentMinionAmount = 0;
			How_Many_Minions_Killed = 0;

			if(PlayerCurrentScore < 0)
			{
				PlayerCurrentScore = 0;
			}

			text.text = string.Empty;
		}

		else
		{
			// On the start menu, the ScoreManager object is destroyed.
			Destroy(ScoreManager);
		}
	}
	
	void Awake ()
	{
		LevelMarker = Application.loadedLevelName;
		
		if (pointSystem == null)
		{
			// With fastTest set, the targets drop to 1 kill and 5 coins.
			if(fastTest == true)
			{
				How_Many_Minions_Must_Die = 1;
				HowManyCoinsMustPlayerCollect= 5;
			}
			pointSystem = this;
			// text is static, so any later instance also writes to this first instance's Text.
			text = GetComponent <Text>();
		}		

		else if(pointSystem != this)
		{		
			// A second instance removes ScoreManager and resets the live minion counts to this
			// level's limit.
			Destroy(ScoreManager);

			MaxBadGuyMinionInScene = HarrierGameManager.harrierGameManager.MaxBadGuyMinionInScene;

			CurrentMinionAmount = 0;
			How_Many_Minions_Killed = 0;
		}
	}

	/// <summary>
	/// GameState starts at 3 until a non-menu level load sets it to 1.
	/// </summary>
	public int GameState = 3;
	void Update()
	{
		if(GameState < 4 && HarrierStageOrNo == true)
		{
			switch(GameState)
			{
			case 1:

				// This gates minion spawning: with a limit of 5, the gate closes at 5 live minions
				// and reopens when MinionKilled lowers the count.
				if(CurrentMinionAmount >= MaxBadGuyMinionInScene){MinionGateOpen = false;}
				else if (CurrentMinionAmount < MaxBadGuyMinionInScene){MinionGateOpen = true;}

				if(How_Many_Minions_Killed >= How_Many_Minions_Must_Die)
				{GameState = 2;}

				if(DisplayAndStackPoints == true)
				{
					// For example, a target of 16 with 10 kills shows 6.
					int MinionsLeft = How_Many_Minions_Must_Die - How_Many_Minions_Killed;
					
					// The minion counter updates only between ShowAndStart and HideAndStop.
					MinionCountText.text = string.Empty + MinionsLeft;
				}
			
				text.text = "SCORE:  " + PlayerCurrentScore;
			
				break;

			case 2:

				// Advances to the coin phase on the next frame and swaps the minion counter for
				// the coin counter.
				GameState = 3;
				Object_Coin_CountCountText.SetActive(true);
				MinionCountObject.SetActive(false);

			break;

			case 3:

				// For example, a target of 10 coins with 3 collected shows 7.
				int CoinsLeft = HowManyCoinsMustPlayerCollect - HowMany_CoinsPlayerHas;
				Coin_CountCountText.text = string.Empty + CoinsLeft;

				if(HowMany_CoinsPlayerHas >= HowManyCoinsMustPlayerCollect)
				{
					Object_Coin_CountCountText.SetActive(false);
					HarrierGameManager.harrierGameManager.ActivateBoss();
					// Values of 4 and above fail the GameState < 4 test, so the phase switch stops
					// running once the boss is activated.
					GameState = 4;
				}
				
			break;

			case 4:

				GameState = 5;

			break;
			}


		}

		else if(HarrierStageOrNo == false)
		{
			text.text = "SCORE:" + PlayerCurrentScore;
		}
	}

	public void HideAndStop ()
	{
		DisplayAndStackPoints = false;
	}
	
	public void ShowAndStart ()
	{
		DisplayAndStackPoints = true;
	}
	
	public void PlayerHitPointDeduction()
	{
		// A hit costs PlayerDeductWhenHit, which is 50, and the score floors at 0: a score of 30
		// becomes 0.
		PlayerCurrentScore = PlayerCurrentScore - PlayerDeductWhenHit;

		if(PlayerCurrentScore < 0)
		{
			PlayerCurrentScore = 0;
		}
	}

	public void AddPoints()
	{
		// Adds the same 50 that a hit removes.
		PlayerCurrentScore = (PlayerCurrentScore + PlayerDeductWhenHit);
	}
	
	public int Score1;
	public int Score2;
	public int Score3;
	public int Score4;
	public int Score5;
	public Text HightScoreSpot;

	public void CheckPlayerScore()
	{		
		if(PlayerCurrentScore > Score1)
		{
			
		}
	}

	public void StageCompleteChime()
	{
		audio.PlayOneShot(StageCompletedChime, 1.0f);
	}

	public void MinionKilled()
	{
		// Each kill adds to progress, frees a slot under MaxBadGuyMinionInScene and is worth 200
		// points, while a coin is worth 100.
		How_Many_Minions_Killed = How_Many_Minions_Killed + 1;
		CurrentMinionAmount = CurrentMinionAmount - 1;

		PlayerCurrentScore = PlayerCurrentScore + 200;
	}

	public void MinionSpawned()
	{
		CurrentMinionAmount = CurrentMinionAmount + 1;
	}
	public void CoinCollected()
	{
		HowMany_CoinsPlayerHas = HowMany_CoinsPlayerHas + 1;

		PlayerCurrentScore = PlayerCurrentScore + 100;
	}

	public float UVSpeed = 3.7f;
	public float barrierSpeed = 617f;
	public float BulletSpeed = -190f;
	
	
	public GameObject ScoreManager;
	public float StoredPlayerScore;
	
	public void TakeExtraMen()
	{		
	}

	public bool HarrierStageOrNo;

	public bool DisplayAndStackPoints;
	public int PlayerCurrentScore;

	public float posX;
	public float posY;
	public float posX_Scale;
	public float posY_Scale;
	
	static Text text;	
}
