/*
 * Tumbles this object: each frame adds 0 or 1 degree of random rotation about its local x and y
 * axes.
 */
using UnityEngine;

[System.Serializable]
public class spinCam : MonoBehaviour
{
	
	public spinCam() {
	}
	
	public virtual void  Update()
	{
		transform.Rotate(Vector3.right * Random.Range(0, 2));
		transform.Rotate(Vector3.up * Random.Range(0, 2));
	}
	
	public virtual void  Main()
	{
	}
}
