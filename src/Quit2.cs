/*
 * Draws a name field and, on start, resets the shared player statics the way Quit does, except for
 * the cursor and key flags. Clicking passes the typed name to endStats2.updateScore and then loads
 * highScores.
 */
using UnityEngine;
using System;

[Serializable]
public class Quit2 : MonoBehaviour
{
	public bool quitting = false;
	public string stringToEdit = "Enter Your Name";

	public void OnGUI()
	{
		// Centres a field 200 pixels wide. For example, an 800-pixel screen gives x = 300. The
		// field's top sits at 30% of the screen height plus 25.
		int centeredPos = checked(Screen.width / 2 - 100);
		float fieldTop = (Screen.height * 0.3f) + 25;
		
		// The field takes the current text back each frame, and the last argument caps the typed
		// name at 25 characters.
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
			endStats2.updateScore(stringToEdit);
		
			guiText.text = "Loading...";
			
			Application.LoadLevel("highScores");
		}
		else
			guiText.text = "Ok...";
	}
}
