/*
 * Caches the Animator and AudioSource on this object at start; the two speed bounds are set in the
 * Inspector.
 */
using UnityEngine;

public class BossAI : MonoBehaviour
{
	public float FastestSpeed;
	public float SlowestSpeed;

	AudioSource audio;
	
	Animator anim;

	void Start ()
	{	
		anim = GetComponent <Animator>();
		
		audio = GetComponent<AudioSource>();
	}
	
	void Update ()
	{

	}
}
