/*
 * Draws a movie full screen with its audio and loads the title scene once 24 seconds pass or any
 * key is pressed.
 */
using UnityEngine;

[System.Serializable]
public class moviePlz : MonoBehaviour
{
	
	public float t;
	
	public MovieTexture myMovie;
	
	public moviePlz() {
	}
	
	public virtual void  OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), myMovie);
	}
	
	public virtual void  Start()
	{
		t = Time.time + 24;
		myMovie.Play();
        audio.Play();
	}
	
	public virtual void  Update()
	{
		if (Time.time > t || Input.anyKeyDown)
		{
			Application.LoadLevel("title");
		}
	}
	
	public virtual void  Main()
	{
	}
}
