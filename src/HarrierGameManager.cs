/*
 * Holds Harrier stage settings and a static reference to the last awakened instance; Awake hides
 * BossMonster until ActivateBoss shows it again.
 */
using UnityEngine;

public class HarrierGameManager : MonoBehaviour {
	
	public bool HarrierStageOrNo = false;
	public GameObject BossMonster;
	public static HarrierGameManager harrierGameManager;
	public int How_Many_Minions_Killed;
	public int How_Many_Minions_Must_Die = 14;
	public int MaxBadGuyMinionInScene = 5;
	
	
	public int State_No_Monsters_JustBarriers = 1;
	public int State_Semi_Bosses_No_Barriers = 2;
	public int State_Minion_With_Barriers = 3;

	
	void Awake()
	{
		BossMonster.SetActive(false);
		harrierGameManager = this;
	}
	
	public void ActivateBoss()
	{
		BossMonster.SetActive(true);
	}
	
}
