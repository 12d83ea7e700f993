/*
 * Holds audio clips, assigned in the Inspector, for monster moans, player walking, hits, deaths
 * and shooting, and for bullet explosions. The static MySoundManager field offers a shared
 * reference.
 */
using UnityEngine;

public class EwSoundManager : MonoBehaviour
{
	public AudioClip MonsterMoan1;
	public AudioClip MonsterMoan2;
	public AudioClip MonsterMoan3;
	public AudioClip MonsterMoan4;
	
	public AudioClip PlayerWalkSound = null;
	public AudioClip PlayerGetHitSound;
	public AudioClip playerDieOnGround;
	public AudioClip playerDieInAir;
	public AudioClip PlayerShootSound = null;
	public AudioClip BulletExplodeSound;
	
	public static EwSoundManager MySoundManager;

	void Start ()
	{	
	}

	void Update ()
	{
	}
}
