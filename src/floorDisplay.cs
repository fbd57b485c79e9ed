/*
 * Each frame, shows the static CURRENTFLOOR, which Play sets back to 1 when a new game starts.
 */
using UnityEngine;
using System;

[Serializable]
public class floorDisplay : MonoBehaviour
{
	public static int CURRENTFLOOR = 1;
	
	public void Update()
	{
		guiText.text = "Current Level : " + CURRENTFLOOR;
	}
}
