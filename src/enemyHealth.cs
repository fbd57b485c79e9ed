/*
 * Tracks an enemy's health, lowering or raising it as tagged projectiles and bubbles enter its
 * trigger, and handles death in LateUpdate. On death it spawns an explosion and schedules its own
 * removal. It may also drop a key, adds scoreFor to the shared score, and for a boss advances the
 * shared floor number and loads that level.
 */
using UnityEngine;

	
	[System.Serializable]
public class enemyHealth : MonoBehaviour
{
	
	public float health;
	
	public bool injurable;
	
	public Transform explosion;
	
	public Transform explosion2;
	
	public Transform laserHit;
	
	public Transform fireHit;
	
	public Transform keyDrop;
	
	public Transform rockDrop;
	
	public object newKey;
	
	public bool isKeyMaster;
	
	public int scoreFor;
	
	public bool isBoss;
	
	public enemyHealth() {
		health = 20;
		injurable = true;
	}
	
	public virtual void  LateUpdate()
	{
		// Damage can overshoot, such as 80 on 20 health, so the check is at or below zero rather
		// than equal to it.
		if (health <= 0)
		{
			//instantiate the explosion
			Instantiate(explosion, gameObject.transform.position, Quaternion.identity);
			//delete this game object
			Destroy(gameObject);
			// Destroy only takes effect at the end of the frame, so the key drop, score and boss
			// steps below still run.
			if (isKeyMaster)
			{
				// Only enemies flagged by isKeyMaster, for example through setAsKeyMaster, drop
				// the key, and it appears at the death position.
				newKey = Instantiate(keyDrop, gameObject.transform.position, Quaternion.identity);
			}
			ScoreControl.currentScore += scoreFor;
			if (isBoss)
			{
				// CURRENTFLOOR doubles as a build index: killing a boss on floor 2 loads scene
				// index 3.
				floorDisplay.CURRENTFLOOR += 1;
				Application.LoadLevel(floorDisplay.CURRENTFLOOR);
			}
		}
	}
	
	public virtual void  setAsKeyMaster()
	{
		isKeyMaster = true;
	}
	
	/// <summary>
	/// Each tag applies a fixed change to health. Most remove the projectile, while deathBubble and
	/// healBubble objects are left in place. Example: a rocket (50) kills a default 20-health enemy
	/// outright, while a plain playerProjectile (8) needs three hits.
	/// </summary>
	public virtual void  OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "playerProjectile")
		{
			health -= 8;
			//delete this game object
			Destroy(hit.gameObject);
			Instantiate(laserHit, hit.gameObject.transform.position, Quaternion.identity);
		}
		else
		{
			if (hit.gameObject.tag == "playerProjectileRocket")
			{
				//instantiate the explosion
				Instantiate(explosion2, hit.gameObject.transform.position, Quaternion.identity);
				health -= 50;
				//delete this game object
				Destroy(hit.gameObject);
			}
			else if (hit.gameObject.tag == "playerProjectileFire")
			{
				//instantiate the explosion
				Instantiate(fireHit, gameObject.transform.position, Quaternion.identity);
				health -= 2;
				//delete this game object
				Destroy(hit.gameObject);
			}
			else if (hit.gameObject.tag == "playerProjectileLaser")
			{
				health -= 15;
				//delete this game object
				Destroy(hit.gameObject);
				Instantiate(laserHit, hit.gameObject.transform.position, Quaternion.identity);
			}
			else if (hit.gameObject.tag == "playerProjectileWater")
			{
				Instantiate(laserHit, hit.gameObject.transform.position, Quaternion.identity);
				health -= 1;
				//delete this game object
				Destroy(hit.gameObject);
			}
			else if (hit.gameObject.tag == "playerProjectileDisint")
			{
				//instantiate the explosion
				Instantiate(explosion2, hit.gameObject.transform.position, Quaternion.identity);
				health -= 80;
				//delete this game object
				Destroy(hit.gameObject);
			}
			else if (hit.gameObject.tag == "playerProjectileVuvu")
			{
				//instantiate the explosion
				Instantiate(laserHit, gameObject.transform.position, Quaternion.identity);
				health -= 2;
				//delete this game object
				Destroy(hit.gameObject);
			}
			else if (hit.gameObject.tag == "playerProjectileSpg")
			{
				//instantiate the explosion
				Instantiate(laserHit, gameObject.transform.position, Quaternion.identity);
				health -= 2;
				//delete this game object
				Destroy(hit.gameObject);
			}
			else if (hit.gameObject.tag == "playerProjectileSpc")
			{
				//instantiate the explosion
				Instantiate(laserHit, gameObject.transform.position, Quaternion.identity);
				health -= 4;
				//delete this game object
				Destroy(hit.gameObject);
			}
			else if (hit.gameObject.tag == "playerProjectileRock")
			{
				//instantiate the explosion
				Instantiate(rockDrop, hit.gameObject.transform.position, Quaternion.identity);
				// Rock damage scales with the shared rockMultiplier, which then resets to 1, so
				// only this hit gets the boost: a multiplier of 2 deals 70.
				float dmg = 35 * PlayerController.rockMultiplier;
				print(dmg);
				health -= dmg;
				print(health);
				PlayerController.rockMultiplier = 1.0f;
				//delete this game object
				Destroy(hit.gameObject);
			}
			else if (hit.gameObject.tag == "deathBubble")
			{
				//instantiate the explosion
				Instantiate(explosion2, hit.gameObject.transform.position, Quaternion.identity);
				health -= 130;
			}
			else if (hit.gameObject.tag == "healBubble")
			{
				health += 30;
			}
		}
	}
	
	public virtual void  Main()
	{
	}
}
