/*
 * Clicking Next advances the tutorial slide and re-enables Back; at slide 9 Next blanks its text
 * and ignores clicks.
 */
using UnityEngine;

[System.Serializable]
public class textNext : MonoBehaviour
{

	static public string nextText;
	
	static public bool isActive = true;
	
	public virtual void Awake (){
	nextText = "next";
	isActive = true;
	}
	
	static public void makeActive(){

isActive=true;
nextText = "Next";


}
		



	public virtual void  OnMouseUp (){
	
	if(isActive){
	how2play.next();
	textBack.makeActive();
	
	}
	
	// Checked after advancing, so the click that lands on the last slide hides the button.
	if(how2play.CURRENTSLIDE == 9){
	
	isActive = false;
	nextText = "";
	
	}
	
	
	
	
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	guiText.text = nextText;
	
	}

}
