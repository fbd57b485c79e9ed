/*
 * On mouse release, shows Loading... and loads the title scene.
 */
using UnityEngine;
using System;

[Serializable]
public class ReturnToMenu : MonoBehaviour
{
	public void OnMouseUp()
	{
		guiText.text = "Loading...";
	
		Application.LoadLevel("title");
	}
}
