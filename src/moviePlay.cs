/*
 * Plays the movie on this object's material with its audio, then loads the title scene after 24
 * seconds or at any key press.
 */
using UnityEngine;

[System.Serializable]
public class moviePlay : MonoBehaviour
{
	
	public float t;
	
	public moviePlay() {
	}
	
	public virtual void  Start()
	{
		t = Time.time + 24;
		((MovieTexture) renderer.material.mainTexture).Play();
		audio.Play();
	}
	
	public virtual void  Update()
	{
		if (Time.time > t)
		{
			Application.LoadLevel("title");
		}
		if (Input.anyKeyDown) Application.LoadLevel("title");
	}
	
	public virtual void  Main()
	{
	}
}
