/*
 * A shooter that never turns. While the object tagged Player is within range, it plays the
 * parent's roboShoot animation and launches a rocket in odd whole seconds of Time.time modulo 60.
 */
using UnityEngine;

[System.Serializable]
public class enemyShotControlRocket : MonoBehaviour
{
	
	public Transform LookAtTarget;
	
	public Transform bulletPrefab;
	
	public int savedTime;
	
	public int range;
	
	public enemyShotControlRocket() {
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
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(seconds, savedTime))
		{
			transform.parent.gameObject.animation.CrossFade("roboShoot");
			//instantiate the shot
			Transform shotTransform = (Transform) Instantiate(bulletPrefab, transform.Find("spawnPoint").transform.position, transform.rotation);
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
