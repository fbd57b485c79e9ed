/*
 * Clicking shows Restarting... and loads the title scene. The restarting flag selects the other
 * branch only if it is set outside this class.
 */
using UnityEngine;
using System;

[Serializable]
public class RePlay : MonoBehaviour
{
	public bool restarting = false;
	
	public void OnMouseDown()
	{	
		if (restarting == false)
		{		 
			guiText.text = "Restarting...";
			
			Application.LoadLevel("title");
		}
		else
			guiText.text = "Restart";
	}	
}
