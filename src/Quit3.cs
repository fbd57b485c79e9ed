/*
 * Works like Quit2, except that the submitted name is prefixed with "* " before it reaches
 * endStats2.updateScore.
 */
using UnityEngine;
using System;

[Serializable]
public class Quit3 : MonoBehaviour
{
	public bool quitting = false;
	public string stringToEdit = "Enter Your Name";

	public void OnGUI()
	{
		int centeredPos = checked(Screen.width / 2 - 100);
		float fieldTop = (Screen.height * 0.3f) + 25;
		
		stringToEdit = GUI.TextField (new Rect (centeredPos, fieldTop, 200, 20), stringToEdit, 25);
	}
	
	public void Start()
	{
		Screen.showCursor = true;
		HealthControl.LIVES = 7;
		weaponDisplay.WEAPON = 3;
		canisterControl.CAPSULE = 0;
		PlayerController.gotHit = false;
		PlayerController.gotHitBad = false;
		PlayerController.currentLevel = 1;
		PlayerController.weapon = 3;
		PlayerController.hat = -1;
		PlayerController.cap = 0;
	}

	public void OnMouseDown()
	{	
		if (quitting == false)
		{
			// The "* " prefix is the only difference from Quit2's submission. For example, "Sam"
			// is stored as "* Sam".
			endStats2.updateScore("* " + stringToEdit);
		
			guiText.text = "Loading...";
			
			Application.LoadLevel("highScores");
		}
		else
			guiText.text = "Ok...";
	}
}
