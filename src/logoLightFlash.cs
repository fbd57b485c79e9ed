/*
 * Draws a movie texture over the whole screen, starts it with the attached audio, and after five
 * seconds loads the scene named cinema.
 */
using UnityEngine;

[System.Serializable]
public class logoLightFlash : MonoBehaviour
{
	
	public float t;
	
	public MovieTexture myMovie;
	
	public logoLightFlash() {
	}
	
	public virtual void  OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), myMovie);
	}
	
	public virtual void  Start()
	{
		t = Time.time + 5;
		myMovie.Play();
        audio.Play();
	}
	
	public virtual void  Update()
	{
		if (Time.time > t)
		{
			Application.LoadLevel("cinema");
		}
	}
	
	public virtual void  Main()
	{
	}
}
