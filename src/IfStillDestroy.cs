using UnityEngine;

/// <summary>
/// Spawns ExploFab and removes this object on the first frame its position matches the previous
/// frame's.
/// </summary>
public class IfStillDestroy : MonoBehaviour {

	private float Old_Xpos;
	private float Old_Ypos;
	
	public GameObject ExploFab;
	
	
	// Use this for initialization
	void Awake () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Old positions start at 0, so an object spawned at exactly x=0,y=0 explodes on its first
		// frame.
		if(Old_Xpos == transform.position.x)
		{
			if(Old_Ypos == transform.position.y)
			{
				Instantiate(ExploFab, transform.position, Quaternion.identity);
				Destroy(gameObject);
			}	
		}
			
		
		Old_Xpos = transform.position.x;
		Old_Ypos = transform.position.y;
			
	}
}
