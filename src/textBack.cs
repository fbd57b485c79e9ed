using UnityEngine;

[System.Serializable]
public class textBack : MonoBehaviour
{

	static public string backText;
	
	static public bool isActive = true;

	// Each visit starts as the first: Back hidden but active.
	public virtual void Awake (){
	backText = "";
	isActive = true;
	}


/// <summary>
/// Called by the Next button so Back reappears once the player has left slide 0.
/// </summary>
static public void makeActive(){

isActive=true;
backText = "Back";


}


	public virtual void OnMouseUp (){
	
	if(isActive){
	how2play.back();
	textNext.makeActive();
	}
	
	// Checked after moving, so reaching slide 0 hides the button at once.
	if (how2play.CURRENTSLIDE == 0){
	isActive = false;
	backText = "";
	}
	
	
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	
	guiText.text = backText;
	
	}

}
