using UnityEngine;

/// <summary>
/// Boss behaviour placeholder: it holds the move spots and timings, but has no logic yet.
/// </summary>
public class HarrierBossAI : MonoBehaviour {
	
	public Transform Spot1;//--spots harrier can go to. 
	public Transform Spot2;
	public Transform Spot3;
	public Transform Spot4;
	public Transform Spot5;
	
	public GameObject Minion_Release_Trail;// -- Prefab releases minion
	
	/// <summary>
	/// Fields are set in the inspector for movement and minion release.
	/// </summary>
	public bool CanWeMove = true;/// can the harrier move

	public float TimeBeforenextMove = .8f;//--time between moves
	public float TimeBeforeMinion_Release = .8f;//-- time before minions release.

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void MoveTo()
	{
		
	}
	
	void Minion_Releaser()
	{
			
	}
}
