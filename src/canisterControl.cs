/*
 * Keeps the selected capsule index and four colour flags as statics, and shows the matching
 * capsule texture every frame. randomizeColours sets the flags by picking one of six pairs.
 */
using UnityEngine;
using System;

[Serializable]
public class canisterControl : MonoBehaviour
{
	public Texture2D capRed;
	public Texture2D capGrn;
	public Texture2D capBlu;
	public Texture2D capPrp;
	public Texture2D blank;
	public static int CAPSULE;
	public static bool redHealth = false;
	public static bool grnHealth = false;
	public static bool bluHealth = false;
	public static bool prpHealth = false;
	
	/// <summary>
	/// Picks one of six colour pairs, so exactly two flags are set by each call. The last draw's
	/// flags are cleared first.
	/// </summary>
	public static void randomizeColours()
	{
		redHealth = grnHealth = bluHealth = prpHealth = false;
		// The integer overload of Random.Range excludes its upper bound, so 0–5 each hit exactly
		// one case below.
		int randomNumber = UnityEngine.Random.Range(0, 6);
		switch (randomNumber) {
		case 0:
			redHealth = true;
			grnHealth = true;
			break;
		case 1:
			redHealth = true;
			bluHealth = true;
			break;
		case 2:
			redHealth = true;
			prpHealth = true;
			break;
		case 3:
			grnHealth = true;
			bluHealth = true;
			break;
		case 4:
			prpHealth = true;
			grnHealth = true;
			break;
		case 5:
			prpHealth = true;
			bluHealth = true;
			break;
		}
	}
	
	public static void cycleCapsule(object aCap)
	{
		// Convert.ToInt32 accepts boxed numbers or numeric strings. A null argument gives 0, which
		// shows the blank texture, and a non-numeric string throws.
		CAPSULE = Convert.ToInt32(aCap);
	}
	
	public void Update()
	{
		// Indices 0–4 map to blank, red, green, blue and purple. Any other value leaves the
		// previous texture in place.
		if (CAPSULE == 0)
			guiTexture.texture = blank;
		else if (CAPSULE == 1)
			guiTexture.texture = capRed;
		else if (CAPSULE == 2)
			guiTexture.texture = capGrn;
		else if (CAPSULE == 3)
			guiTexture.texture = capBlu;
		else if (CAPSULE == 4)
			guiTexture.texture = capPrp;
	}
}
