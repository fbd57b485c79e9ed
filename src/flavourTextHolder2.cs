/*
 * Shows a description line for the hat number held in the static hatNum. Start sets it to -1,
 * which gives empty text, the same starting value Quit gives PlayerController.hat.
 */
using UnityEngine;
using System;

[Serializable]
public class flavourTextHolder2 : MonoBehaviour
{
	public static string flavourText2;
	
	//my hat num holder
	public static int hatNum;

	public void Start()
	{
		hatNum = -1;
	}

	public void Update()
	{	
		// Cases 0–7 each give one line. Any other number besides -1 leaves the previous text
		// showing.
		switch (hatNum) {
		case 0:
			flavourText2 = "Foolproof protection from concussions!";
			break;
		case 1:
			flavourText2 = "Yippee ki yay Mr. Falcon.";
			break;
		case 2:
			flavourText2 = "Protection from young drivers everywhere.";
			break;
		case 3:
			// The embedded newline splits this description over two lines of the GUIText.
			flavourText2 = "A helmet complete with sharp dangerous horns, \nif only you didn't fall over when you lowered your head.";
			break;
		case 4:
			flavourText2 = "You are now infallible.";
			break;
		case 5:
			flavourText2 = "If he made it this far from the ocean he must be pretty resilient.";
			break;
		case 6:
			flavourText2 = "Monopolizing your time with high fashion.";
			break;
		case 7:
			flavourText2 = "Penny for your thoughts.";
			break;
		case -1:
			flavourText2 = "";
			break;
		}		
		
		guiText.text = flavourText2;
	}
}
