/*
 * Tracks the object tagged Player and fires rockets on a fixed cooldown rather than by clock
 * seconds. nextFire holds the earliest time of the next shot, and each Shoot pushes it fireRate
 * seconds ahead.
 */
using UnityEngine;

[System.Serializable]
public class RocketTurretControlB : MonoBehaviour
{
	
	public Transform LookAtTarget;
	
	public float damp;
	
	public Transform bulletPrefab;
	
	public int savedTime;
	
	public int range;
	
	public float fireRate;
	
	private float nextFire;
	
	public RocketTurretControlB() {
		damp = 2f;
		range = 40;
		fireRate = 1.5f;
	}
	
	public virtual void  Start()
	{
		GameObject player = GameObject.FindWithTag("Player");
		LookAtTarget = player.transform;
		// This delays the first shot: a turret starting at time 10 fires nothing before 11.5, even
		// with the player in range.
		nextFire = Time.time + fireRate;
	}
	
	public virtual void  Update()
	{
		if (LookAtTarget)
		{
			Quaternion rotation = Quaternion.LookRotation(LookAtTarget.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp);
			float dist = Vector3.Distance(LookAtTarget.position, transform.position);
			if (dist < range  &&  Time.time > nextFire)
			{
				Shoot();
			}
		}
	}
	
	public virtual void  Shoot()
	{
		nextFire = Time.time + fireRate;
		Transform shotTransform = (Transform) Instantiate(bulletPrefab, transform.Find("turrentGun").Find("spawnPoint").transform.position, transform.rotation);
		shotTransform.gameObject.tag = "enemyProjectileRocket";
		shotTransform.rigidbody.AddForce(transform.forward * 100);
	}
	
	public virtual void  Main()
	{
	}
}
