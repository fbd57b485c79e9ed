/*
 * Fires plain shots at the object tagged Player from a mount that does not turn, playing the
 * parent's roboShoot animation with each shot. It fires only in odd whole seconds of Time.time
 * modulo 60, and savedTime limits it to one shot per such second.
 */
using UnityEngine;

[System.Serializable]
public class enemyShotControl : MonoBehaviour
{
	
	public Transform LookAtTarget;
	
	public Transform bulletPrefab;
	
	public int savedTime;
	
	public int range;
	
	private AnimationState armShoot;
	
	public enemyShotControl() {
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
			Transform shotTransform = (Transform) Instantiate(bulletPrefab, transform.Find("spawnPoint").transform.position, Quaternion.identity);
			shotTransform.gameObject.tag = "enemyProjectile";
			// The shot flies along this object's forward axis, so it reaches the player only if
			// the mount already faces them.
			shotTransform.rigidbody.AddForce(transform.forward * 900);
			//save timeSeconds
			savedTime = (Boo.Lang.Runtime.RuntimeServices.UnboxInt32(seconds));
		}
	}
	
	public virtual void  Main()
	{
	}
}
