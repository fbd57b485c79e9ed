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
		// Comparing with a true local is the same as testing HASKEY; both branches cover every
		// value, so the icon always follows the flag.
		bool trueVar = true;
	
		if (HASKEY == trueVar)
			guiTexture.texture = yesKey;
		else if (HASKEY == false)
			guiTexture.texture = noKey;
	}
}
