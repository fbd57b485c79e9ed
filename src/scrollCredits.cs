/*
 * Shows a full-screen movie with audio for 36 seconds, then loads the title scene; any key press
 * returns there early.
 */
using UnityEngine;

[System.Serializable]
public class scrollCredits : MonoBehaviour
{
	
	public float t;
	
	public MovieTexture myMovie;
	
	public scrollCredits() {
	}
	
	public virtual void  OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), myMovie);
	}
	
	public virtual void  Start()
	{
		t = Time.time + 36;
		myMovie.Play();
		audio.Play();
	}
	
	public virtual void  Update()
	{
		if (Input.anyKeyDown || Time.time > t)
		{
			Application.LoadLevel("title");
		}
	}
	
	public virtual void  Main()
	{
	}
}
