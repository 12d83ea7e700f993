/*
 * Destroys the bullet once its lifetime passes maxLifetime seconds or as soon as it enters any
 * trigger. Init links it to its gun and restarts the timer.
 */
using UnityEngine;

[AddComponentMenu("ControlFreak-Demos-CS/BulletCS")]
public class BulletCS : MonoBehaviour {

	GunCS gun;

	float lifetime;
	public float maxLifetime = 5f;

	public void Init(GunCS gun)
	{
		this.gun = gun;
	
		lifetime = 0;
	}

	void FixedUpdate()
	{
		// Time.deltaTime read inside FixedUpdate returns the fixed step, so lifetime counts
		// physics time.
		if ((lifetime += Time.deltaTime) > maxLifetime)
		{
			Destroy(gameObject);
		}
	}

	void OnTriggerEnter(Collider objectHit)
	{
		if(gun != null)
		{
		}
	
		Destroy(gameObject);
	}
}
