/*
 * Chases the object tagged Player. Each frame it turns smoothly toward it and, only while it is
 * closer than range, walks along its current facing, so it may curve in rather than head straight.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class chaserMove : MonoBehaviour
{
	
	public float walkSpeed;
	
	public Transform LookAtTarget;
	
	public int damp;
	
	public int range;
	
	private CharacterController characterController;
	
	public chaserMove() {
		walkSpeed = 3.0f;
		damp = 2;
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
			Quaternion rotation = Quaternion.LookRotation(LookAtTarget.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp);
			float dist = Vector3.Distance(LookAtTarget.position, transform.position);
			
			if (dist < range)
			{
				// SimpleMove takes speed in units per second and applies gravity, so no deltaTime
				// scaling is needed here.
				characterController.SimpleMove(transform.forward * walkSpeed);
			}
		}
	}
	
	public virtual void  Main()
	{
		characterController = (CharacterController) GetComponent(typeof(CharacterController));
	}
}
