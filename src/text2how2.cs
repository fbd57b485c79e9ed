/*
 * Clicking this text shows "Loading..." and loads the how2play tutorial scene.
 */
using UnityEngine;

[System.Serializable]
public class text2how2 : MonoBehaviour
{

	public virtual void OnMouseUp(){
	guiText.text = "Loading...";
	
	Application.LoadLevel("how2play");
	
	
	}

}
