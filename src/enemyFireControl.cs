/*
 * Sprays fire shots at the object tagged Player without turning. Every frame that object is within
 * range, Shoot spawns a shot at the spawnPoint child and pushes it forward with a random sideways
 * spread.
 */
using UnityEngine;

[System.Serializable]
public class enemyFireControl : MonoBehaviour
{
	
	public Transform LookAtTarget;
	
	public Transform bulletPrefab;
	
	public int savedTime;
	
	public int range;
	
	public enemyFireControl() {
		range = 15;
	}
	
	public virtual void  Start()
	{
		GameObject player = GameObject.FindWithTag("Player");
		LookAtTarget = player.transform;
	}
	
	public virtual void  Update()
	{
		if (LookAtTarget)
		{
			int timeSeconds = (int) (Time.time
						% 60);
			float dist = Vector3.Distance(LookAtTarget.position, transform.position);
			if (dist < range)
			{
				Shoot(timeSeconds);
			}
		}
		
		
	}
	
	public virtual void  Shoot(object seconds)
	{
		// Only savedTime depends on this check; the shot below is spawned on every call, so one
		// shot leaves per frame in range.
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(seconds, savedTime))
		{
			//save timeSeconds
			savedTime = (Boo.Lang.Runtime.RuntimeServices.UnboxInt32(seconds));
		}
		//instantiate the shot
		Transform shotTransform = (Transform) Instantiate(bulletPrefab, transform.Find("spawnPoint").transform.position, Quaternion.identity);
		shotTransform.gameObject.tag = "enemyProjectileFire";
		shotTransform.rigidbody.AddForce(transform.forward * 1500);
		// A sideways push of up to 300 either way, against 1500 forward, scatters the shots.
		shotTransform.rigidbody.AddForce(transform.right * Random.Range( - 300.0f, 300.0f));
	}
	
	public virtual void  Main()
	{
	}
}
