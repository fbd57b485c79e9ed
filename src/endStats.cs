/*
 * Each frame, shows the saved High Score and High Level preferences, each of which reads 0 if it
 * was never saved.
 */
using UnityEngine;
using System;

[Serializable]
public class endStats : MonoBehaviour
{
	public void Update()
	{
		guiText.text = "Current High Score: " + PlayerPrefs.GetInt("High Score") + "  Highest Level: " + PlayerPrefs.GetInt("High Level");
	}
}
