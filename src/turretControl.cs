/*
 * Turns a turret smoothly toward the object tagged Player and fires plain shots along its facing
 * while that object is within range. Shots leave only in odd whole seconds of Time.time modulo 60,
 * one per second because of savedTime, so the turret fires about every two seconds.
 */
using UnityEngine;

[System.Serializable]
public class turretControl : MonoBehaviour
{
	
	public Transform LookAtTarget;
	
	public float damp;
	
	public Transform bulletPrefab;
	
	public int savedTime;
	
	public int range;
	
	public turretControl() {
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
			// Slerp closes a fraction Time.deltaTime * damp of the remaining angle each frame: at
			// 60 frames per second and damp 1, about 1.7%.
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
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(seconds, savedTime))
		{
			//instantiate the shot
			Transform shotTransform = (Transform) Instantiate(bulletPrefab, transform.Find("turrentGun").Find("spawnPoint").transform.position, Quaternion.identity);
			shotTransform.gameObject.tag = "enemyProjectile";
			shotTransform.rigidbody.AddForce(transform.forward * 900);
			//save timeSeconds
			savedTime = (Boo.Lang.Runtime.RuntimeServices.UnboxInt32(seconds));
		}
	}
	
	public virtual void  Main()
	{
	}
}
