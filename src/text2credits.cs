/*
 * Clicking this text shows "Loading..." and loads the credits scene.
 */
using UnityEngine;

[System.Serializable]
public class text2credits : MonoBehaviour
{

	public virtual void OnMouseUp (){
	guiText.text  = "Loading...";
	
	Application.LoadLevel("credits");
	
	
	}

}
