/*
 * While the PointSystem game state is 1 or 3, spawns SpawnThis every TimeBeforenextSpawn seconds
 * at one of the first HowManyObjects spawn transforms, chosen at random.
 */
using UnityEngine;

public class RiseSpawner : MonoBehaviour {
	public GameObject SpawnThis;
	public float TimeBeforenextSpawn =5;
	public float Holder_TimeBeforenextSpawn;
	public int HowManyObjects = 5;
	public Transform Transform_1;
	public Transform Transform_2;
	public Transform Transform_3;
	public Transform Transform_4;
	public Transform Transform_5;
	private Transform Next_Up_Loc;
	
	// Use this for initialization
	void Awake () {
		// Set in Awake so the first spawn comes one full interval after the object loads, 5 s with
		// the default.
		Holder_TimeBeforenextSpawn = TimeBeforenextSpawn + Time.time;
	}
	
	void FixedUpdate () {
		if (PointSystem.pointSystem.GameState == 1 || PointSystem.pointSystem.GameState == 3)
		{
			if(Holder_TimeBeforenextSpawn < Time.time)
			{
				Random.seed = System.Environment.TickCount;
				// The integer range excludes its upper end, so with 5 this picks Transform_1 to
				// Transform_5.
				var  nextLoc = Random.Range(1,HowManyObjects + 1);
				switch (nextLoc)
				{
				case 1:
					Next_Up_Loc = Transform_1;
					break;
				case 2:
					Next_Up_Loc = Transform_2;
					break;
				case 3:
					Next_Up_Loc = Transform_3;
					break;
				case 4:
					Next_Up_Loc = Transform_4;
					break;
				case 5:
					Next_Up_Loc = Transform_5;
					break;
				}
				
				// The timer restarts from the spawn moment, so at most one object appears per
				// check, even after a long stretch in another state.
				Holder_TimeBeforenextSpawn = TimeBeforenextSpawn + Time.time;
				
				Instantiate(SpawnThis, Next_Up_Loc.position, Quaternion.identity);
			}
		}
	}
}
