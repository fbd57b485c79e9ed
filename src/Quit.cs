/*
 * On start, puts the shared player statics back to their starting values: lives 7, weapon 3, no
 * capsule, hat -1, level 1, cursor shown, no key. Clicking the text quits the application.
 */
using UnityEngine;
using System;

[Serializable]
public class Quit : MonoBehaviour
{
	/// <summary>
	/// quitting is only read here, so the else branch runs only if the flag is set from outside
	/// this class.
	/// </summary>
	public bool quitting = false;
	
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
		cursor.CURSORON = true;
		keyControl.HASKEY = false;
	}

	public void OnMouseDown()
	{	
		if (quitting == false)
		{		 
			guiText.text = "Leaving...";
			
			Application.Quit();
		}
		else
			guiText.text = "Quit";
	}
}
