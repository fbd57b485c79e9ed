/*
 * Shows a description line for the weapon number held in the static weaponNum. Start sets that
 * number to -1, which gives empty text.
 */
using UnityEngine;
using System;

[Serializable]
public class flavourTextHolder : MonoBehaviour
{
	public static string flavourText;
	
	//my weapon num holder
	public static int weaponNum;

	public void Start()
	{
		weaponNum = -1;
	}

	public void Update()
	{	
		// Cases 0–10 follow the same order as weaponDisplay's textures: 0 bubbler, 3 pew, 10 space
		// cannon. A number with no case keeps the previous text.
		switch (weaponNum) {
		case 0:
			flavourText = "Bubbler! - Soapy round destruction";
			break;
		case 1:
			flavourText = "Flamethrower! Who wants S'Mores?";
			break;
		case 2:
			flavourText = "Rocket Launcher! - I would not hesitate if I had one";
			break;
		case 3:
			flavourText = "Pew Pew Gun! - Super Accurate, unless you wear white armour";
			break;
		case 4:
			flavourText = "Spreader! - Who says you need to be accurate?";
			break;
		case 5:
			flavourText = "Rock! - It is a lemon shaped rock. Hold fire to charge throw.";
			break;
		case 6:
			flavourText = "Super Soaker! - Haha, wet butt";
			break;
		case 7:
			flavourText = "Disintegration Gun! - Have you ever wondered what happens to all the little bits?";
			break;
		case 8:
			flavourText = "Vuvuzela! - Did you say bees?";
			break;
		case 9:
			flavourText = "Space Pistol! - Shoot first. Dodging is for sissies";
			break;
		case 10:
			flavourText = "Space Cannon - Pretty sure this could open a hole into the deadly vacuum of space.";
			break;
		case -1:
			flavourText = "";
			break;
		}		
		
		guiText.text = flavourText;
	}
}
