/*
 * Makes an enemy wander at random. At each direction change it picks a left or right turn of
 * rndAngle degrees, spends idleTime turning, then walks forward for directionTraveltime before
 * choosing again.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class basicEnemyControl : MonoBehaviour
{
	
	public float walkSpeed;
	
	public float directionTraveltime;
	
	public float idleTime;
	
	public int rndAngle;
	
	public float timeToNewDirection;
	
	public float turningTime;
	
	public float turn;
	
	public Transform myTransform;
	
	private CharacterController characterController;
	
	public basicEnemyControl() {
		walkSpeed = 6.0f;
		directionTraveltime = 0.5f;
		idleTime = 0.1f;
		rndAngle = 90;
	}
	
	public virtual void  Awake()
	{
		myTransform = transform;
	}
	
	public virtual void  Update()
	{
		if (Time.time > timeToNewDirection)
		{
			if (Random.value > 0.5f) turn = rndAngle;
			else turn = 0 - rndAngle;
			turningTime = Time.time + idleTime;
			// With the defaults, a change at time 5 turns 90 degrees until 5.1 (900 degrees per
			// second for 0.1 s) and walks until 5.6, then picks again.
			timeToNewDirection = turningTime + directionTraveltime;
		}
		
		if (Time.time < turningTime)
		{
			transform.Rotate(0, turn * Time.deltaTime / idleTime, 0);
		}
		else
		{
			//walk forward
			characterController.SimpleMove(transform.forward * walkSpeed);
		}
	}
	
	public virtual void  Main()
	{
		characterController = (CharacterController) GetComponent(typeof(CharacterController));
	}
}
