/*
 * A fire turret that turns slowly toward the object tagged Player and, with no cooldown, spawns a
 * fire shot every frame while that object is within range.
 */
using UnityEngine;

[System.Serializable]
public class turretControl2 : MonoBehaviour
{
	
	public Transform LookAtTarget;
	
	public float damp;
	
	public Transform bulletPrefab;
	
	public int range;
	
	public turretControl2() {
		damp = 0.5f;
		range = 10;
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
			Quaternion rotation = Quaternion.LookRotation(LookAtTarget.position - transform.position);
			// With damp 0.5 it turns half as fast as the damp 1 turrets.
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp);
			float dist = Vector3.Distance(LookAtTarget.position, transform.position);
			if (dist < range)
			{
				Shoot();
			}
		}
	}
	
	public virtual void  Shoot()
	{
		Transform shotTransform = (Transform) Instantiate(bulletPrefab, transform.Find("turrentGun").Find("spawnPoint").transform.position, Quaternion.identity);
		shotTransform.gameObject.tag = "enemyProjectileFire";
		shotTransform.rigidbody.AddForce(transform.forward * 1500);
		// Each shot gets 1500 forward plus a random sideways push between -300 and 300, spreading
		// the stream into a cone.
		shotTransform.rigidbody.AddForce(transform.right * Random.Range( - 300.0f, 300.0f));
	}
	
	public virtual void  Main()
	{
	}
}
