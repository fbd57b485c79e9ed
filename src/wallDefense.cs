/*
 * A trigger that handles objects entering it according to their tag. Plain shots are destroyed.
 * Disintegration and rocket shots spawn the explosion prefab first. A thrown rock leaves a newRock
 * and resets PlayerController.rockMultiplier. A thrown canister gets callFromWall.
 */
using UnityEngine;

[System.Serializable]
public class wallDefense : MonoBehaviour
{
	public Transform explosion;
	
	public Transform newRock;
	
	public void OnTriggerEnter(Collider hit)
	{
		// Each tag listed belongs to only one group. Tags in no group pass through untouched.
		if (hit.gameObject.tag == "playerProjectileSpg" || 
		hit.gameObject.tag == "playerProjectileSpc" || 
		hit.gameObject.tag == "playerProjectileVuvu" ||
		hit.gameObject.tag == "playerProjectileLaser" ||
		hit.gameObject.tag == "playerProjectileWater" ||
		hit.gameObject.tag == "playerProjectile" ||
		hit.gameObject.tag == "playerProjectileFire" ||
		hit.gameObject.tag == "enemyProjectile" ||
		hit.gameObject.tag == "enemyProjectileFire")
			Destroy(hit.gameObject);
			
		if (hit.gameObject.tag == "playerProjectileDisint" || 
		hit.gameObject.tag == "enemyProjectileRocket" ||
		hit.gameObject.tag == "playerProjectileRocket")
		{
			// The explosion is placed where the projectile was before that projectile is
			// destroyed.
			Instantiate(explosion, hit.gameObject.transform.position, Quaternion.identity);
			Destroy(hit.gameObject);
		}
			
		if (hit.gameObject.tag == "playerProjectileRock")
		{
			Instantiate(newRock, hit.gameObject.transform.position, Quaternion.identity);
			PlayerController.rockMultiplier = 1f;
			Destroy(hit.gameObject);
		}
		// Unlike the other groups, the canister is not destroyed here. What happens next is left
		// to its canisterCollide component.
		if (hit.gameObject.tag == "canisterThrow")
			hit.gameObject.GetComponent<canisterCollide>().callFromWall();
	}
}
