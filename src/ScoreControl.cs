/*
 * Shows the current score next to the record. The static record is raised whenever currentScore
 * exceeds it, and it starts from the saved High Score preference.
 */
using UnityEngine;
using System;

[Serializable]
public class ScoreControl : MonoBehaviour
{
	public static int currentScore;
	public static int highScore;
	public static string outString;
	
	public void Start()
	{
		// PlayerPrefs.GetInt returns 0 when no High Score has been saved.
		highScore = PlayerPrefs.GetInt("High Score");
	}
		
	public void Update()
	{	
		if (currentScore > highScore)
			highScore = currentScore;
			
		outString = "current: " + currentScore + " record: " + highScore;
		
		guiText.text = outString;
	}
}
