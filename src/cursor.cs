/*
 * Hides the system pointer and draws a texture centred on the mouse instead. It switches to a
 * second texture while the shared CURSORON flag is false.
 */
using UnityEngine;
using System;

[Serializable]
public class cursor : MonoBehaviour
{
	public static bool CURSORON = true;
	public Texture cursorImage;
	public Texture noCursor;
	
	public void Start()
	{
		Screen.showCursor = false;
	}

	public void OnGUI() 
	{
	   Vector3 mousePos = Input.mousePosition;
	   Rect pos;
	   int width = cursorImage.width;
	   int height = cursorImage.height; // just for readability of code
	   // GUI y grows downward while mouse y grows upward, so y is flipped. For example, a 64×64
	   // image with the mouse at (100, 50) on a 600-pixel-high screen gives a rect at (68, 518).
	   pos = new Rect(mousePos.x - width / 2, Screen.height - mousePos.y - height / 2, width, height);
	   if (CURSORON)
			GUI.Label(pos, cursorImage);
	   else
			GUI.Label(pos, noCursor);
	}
	
}
