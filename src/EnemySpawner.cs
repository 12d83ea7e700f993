using UnityEngine;

/// <summary>
/// While allowed, it spawns one EnemyThingyPrefab every fireRate seconds at one of eight random
/// points.
/// </summary>
public class EnemySpawner : MonoBehaviour
{	
	public Transform Spawn1;
	public Transform Spawn2;
	public Transform Spawn3;
	public Transform Spawn4;
	public Transform Spawn5;
	public Transform Spawn6;
	public Transform Spawn7;
	public Transform Spawn8;
	
	public GameObject EnemyThingyPrefab;
	
	public float fireRate = 1.5f;
	public bool PermisionToCreateSmallEnemies = true;
	
	float nextFire;
	int RandomNum;
	
	void Start ()
	{
		
	}
	
	void Update ()
	{		
		if(PermisionToCreateSmallEnemies == true)
		{
			// nextFire starts at 0, so the first spawn comes on the first Update.
			if(Time.time > nextFire)
			{
				nextFire = Time.time + fireRate;			
				
				// The integer upper bound is exclusive, so this gives 1 to 8, one for each case.
				RandomNum = Random.Range(1, 9);
			
				switch(Mathf.Abs(RandomNum))
				{
				case 1:
					GameObject clone1;
					// Every Spawn field must be assigned; a null one throws when it is picked.
					clone1 = Instantiate(EnemyThingyPrefab, Spawn1.position, Spawn1.rotation) as GameObject;
					break;
				case 2:
					GameObject clone2;
					clone2 = Instantiate(EnemyThingyPrefab, Spawn2.position, Spawn2.rotation) as GameObject;
					break;
				case 3:
					GameObject clone3;
					clone3 = Instantiate(EnemyThingyPrefab, Spawn3.position, Spawn3.rotation) as GameObject;
					break;
				case 4:
					GameObject clone4;
					clone4 = Instantiate(EnemyThingyPrefab, Spawn4.position, Spawn4.rotation) as GameObject;
					break;
				case 5:
					GameObject clone5;
					clone5 = Instantiate(EnemyThingyPrefab, Spawn5.position, Spawn5.rotation) as GameObject;
					break;
				case 6:
					GameObject clone6;
					clone6 = Instantiate(EnemyThingyPrefab, Spawn6.position, Spawn6.rotation) as GameObject;
					break;
				case 7:
					GameObject clone7;
					clone7 = Instantiate(EnemyThingyPrefab, Spawn7.position, Spawn7.rotation) as GameObject;
					break;
				case 8:
					GameObject clone8;
					clone8 = Instantiate(EnemyThingyPrefab, Spawn8.position, Spawn8.rotation) as GameObject;
					break;
				}

			}
		}		
	}
}
