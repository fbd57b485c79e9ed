/*
 * Each frame, shows the texture for the static WEAPON index, from 0 to 10. cycleWeapon sets that
 * index from any value Convert.ToInt32 accepts.
 */
using UnityEngine;
using System;

[Serializable]
public class weaponDisplay : MonoBehaviour
{
	/// <summary>
	/// The default of 3 selects the pew texture, and Quit, Quit2 and Quit3 set WEAPON back to 3.
	/// </summary>
	public static int WEAPON = 3;
	public Texture2D bubbler;
	public Texture2D flame;
	public Texture2D rocket;
	public Texture2D pew;
	public Texture2D spread;
	public Texture2D rock;
	public Texture2D soak;
	public Texture2D disint;
	public Texture2D vuvu;
	public Texture2D spg;
	public Texture2D spcan;
	
	/// <summary>
	/// This is an instance method that writes a static value, so a call on any instance changes the
	/// icon shown by every instance. A null argument gives 0 and a non-numeric string throws.
	/// </summary>
	public void cycleWeapon(object aGun)
	{
		WEAPON = Convert.ToInt32(aGun);
	}
	
	public void Update()
	{
		// Indices outside 0–10 match no branch and keep the previously shown texture.
		if (WEAPON == 0)
			guiTexture.texture = bubbler;
		else if (WEAPON == 1)
			guiTexture.texture = flame;
		else if (WEAPON == 2)
			guiTexture.texture = rocket;
		else if (WEAPON == 3)
			guiTexture.texture = pew;
		else if (WEAPON == 4)
			guiTexture.texture = spread;
		else if (WEAPON == 5)
			guiTexture.texture = rock;
		else if (WEAPON == 6)
			guiTexture.texture = soak;
		else if (WEAPON == 7)
			guiTexture.texture = disint;
		else if (WEAPON == 8)
			guiTexture.texture = vuvu;
		else if (WEAPON == 9)
			guiTexture.texture = spg;
		else if (WEAPON == 10)
			guiTexture.texture = spcan;
	}
}
