/*
 * While PermisionToCreateSmallEnemies is true, spawns one EnemyThingyPrefab every fireRate seconds
 * at a randomly chosen one of eight spawn transforms, using that transform's position and
 * rotation. Clearing the flag stops spawning at once; setting it again resumes spawning.
 */
using UnityEngine;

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
			if(Time.time > nextFire)
			{
				// The next spawn is scheduled from the current time. For example, with fireRate
				// 1.5 and a spawn at 10.0, the next spawn comes on the first frame after 11.5.
				nextFire = Time.time + fireRate;			
				
				// The integer overload of Random.Range excludes its maximum, so the roll is 1
				// through 8 and every case below can be chosen.
				RandomNum = Random.Range(1, 9);
			
				switch(Mathf.Abs(RandomNum))
				{
				case 1:
					Instantiate(EnemyThingyPrefab, Spawn1.position, Spawn1.rotation);
					break;
				case 2:
					Instantiate(EnemyThingyPrefab, Spawn2.position, Spawn2.rotation);
					break;
				case 3:
					Instantiate(EnemyThingyPrefab, Spawn3.position, Spawn3.rotation);
					break;
				case 4:
					Instantiate(EnemyThingyPrefab, Spawn4.position, Spawn4.rotation);
					break;
				case 5:
					Instantiate(EnemyThingyPrefab, Spawn5.position, Spawn5.rotation);
					break;
				case 6:
					Instantiate(EnemyThingyPrefab, Spawn6.position, Spawn6.rotation);
					break;
				case 7:
					Instantiate(EnemyThingyPrefab, Spawn7.position, Spawn7.rotation);
					break;
				case 8:
					Instantiate(EnemyThingyPrefab, Spawn8.position, Spawn8.rotation);
					break;
				}

			}
		}		
	}
}
