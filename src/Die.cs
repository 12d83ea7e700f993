/*
 * Destroys its game object once timeBeforDieath seconds have passed since Awake.
 */
using UnityEngine;

public class Die : MonoBehaviour
{
	float newTime;
	public float timeBeforDieath = 2.0f;

	void Awake ()
	{	
			newTime = Time.time + timeBeforDieath;
	}

	void Start () {
	
	}

	void Update ()
	{
		if(Time.time > newTime)
		{
			Destroy(gameObject);
		}
	}
}
