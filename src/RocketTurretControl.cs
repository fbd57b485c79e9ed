/*
 * Turns a turret smoothly toward the object tagged Player and fires a rocket along its facing
 * while that object is within range. Update passes the whole second of Time.time modulo 60, and
 * only odd seconds fire. savedTime allows one shot per such second, so rockets leave about every
 * two seconds.
 */
using UnityEngine;

[System.Serializable]
public class RocketTurretControl : MonoBehaviour
{
	
	public Transform LookAtTarget;
	
	public float damp;
	
	public Transform bulletPrefab;
	
	public int savedTime;
	
	public int range;
	
	public RocketTurretControl() {
		damp = 1.0f;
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
			int modNumber = timeSeconds % 2;
			Quaternion rotation = Quaternion.LookRotation(LookAtTarget.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp);
			if (modNumber != 0)
			{
				float dist = Vector3.Distance(LookAtTarget.position, transform.position);
				if (dist < range)
				{
					Shoot(timeSeconds);
				}
			}
		}
	}
	
	public virtual void  Shoot(object seconds)
	{
		// Example: at Time.time 61.4 the second is 1. If savedTime is not 1, a rocket spawns and
		// savedTime becomes 1, so later frames in that second skip.
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(seconds, savedTime))
		{
			//instantiate the shot
			Transform shotTransform = (Transform) Instantiate(bulletPrefab, transform.Find("turrentGun").Find("spawnPoint").transform.position, transform.rotation);
			shotTransform.gameObject.tag = "enemyProjectileRocket";
			shotTransform.rigidbody.AddForce(transform.forward * 100);
			//save timeSeconds
			savedTime = (Boo.Lang.Runtime.RuntimeServices.UnboxInt32(seconds));
		}
	}
	
	public virtual void  Main()
	{
	}
}
