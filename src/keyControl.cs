using UnityEngine;
using System;

[Serializable]
public class keyControl : MonoBehaviour
{
	public static bool HASKEY = false;
	public Texture2D noKey;
	public Texture2D yesKey;
	
	public void Update()
	{
		// Both branches cover every value, so the icon always follows the flag.
		if (HASKEY)
			guiTexture.texture = yesKey;
		else if (HASKEY == false)
			guiTexture.texture = noKey;
	}
}
