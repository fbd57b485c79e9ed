/*
 * Clicking this text shows "Loading..." and loads the highScores scene.
 */
using UnityEngine;

[System.Serializable]
public class text2highScores : MonoBehaviour
{

	public virtual void OnMouseUp (){
	guiText.text  = "Loading...";
	
	Application.LoadLevel("highScores");
	
	
	}

}
