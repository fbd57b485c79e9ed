/*
 * Tracks the object tagged Player and fires plain shots on a cooldown. nextFire is the earliest
 * time of the next shot, and each Shoot moves it fireRate seconds ahead.
 */
using UnityEngine;

[System.Serializable]
public class turretControlB : MonoBehaviour
{
	
	public Transform LookAtTarget;
	
	public float damp;
	
	public Transform bulletPrefab;
	
	public int savedTime;
	
	public int range;
	
	public float fireRate;
	
	private float nextFire;
	
	public turretControlB() {
		damp = 1.5f;
		range = 40;
		fireRate = 0.5f;
	}
	
	public virtual void  Start()
	{
		GameObject player = GameObject.FindWithTag("Player");
		LookAtTarget = player.transform;
		nextFire = Time.time + fireRate;
	}
	
	public virtual void  Update()
	{
		if (LookAtTarget)
		{
			Quaternion rotation = Quaternion.LookRotation(LookAtTarget.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp);
			float dist = Vector3.Distance(LookAtTarget.position, transform.position);
			// Both the range and the cooldown must hold. With fireRate 0.5, a player staying in
			// range draws about two shots per second, one in the first frame past each deadline.
			if (dist < range  &&  Time.time > nextFire)
			{
				Shoot();
			}
		}
	}
	
	public virtual void  Shoot()
	{
		nextFire = Time.time + fireRate;
		Transform shotTransform = (Transform) Instantiate(bulletPrefab, transform.Find("turrentGun").Find("spawnPoint").transform.position, Quaternion.identity);
		shotTransform.gameObject.tag = "enemyProjectile";
		shotTransform.rigidbody.AddForce(transform.forward * 1100);
	}
	
	public virtual void  Main()
	{
	}
}
