/*
 * Shows the player's lives as one of eight textures by reading the shared static LIVES counter
 * every frame. When the count reaches zero, it loads the killScreen scene.
 */
using UnityEngine;
using System;

[Serializable]
public class HealthControl : MonoBehaviour
{
	public static int LIVES = 7;
	public Texture2D health0;
	public Texture2D health1;
	public Texture2D health2;
	public Texture2D health3;
	public Texture2D health4;
	public Texture2D health5;
	public Texture2D health6;
	public Texture2D health7;
	
	public void Update()
	{
		// Negative counts are clamped to zero so that overshooting damage still lands on the zero
		// branch. Values above 7 match no branch and keep the last texture.
		if (LIVES < 0)
			LIVES = 0;
		
		if (LIVES == 7)
			guiTexture.texture = health7;
		else if (LIVES == 6)
			guiTexture.texture = health6;
		else if (LIVES == 5)
			guiTexture.texture = health5;
		else if (LIVES == 4)
			guiTexture.texture = health4;
		else if (LIVES == 3)
			guiTexture.texture = health3;		
		else if (LIVES == 2)
			guiTexture.texture = health2;
		else if (LIVES == 1)
			guiTexture.texture = health1;
		else if (LIVES == 0)
		{
			guiTexture.texture = health0;
			
			Application.LoadLevel("killScreen");
		}
	}
}
