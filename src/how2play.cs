/*
 * Shows one of ten tutorial slides on this object's GUITexture. Update picks the slide each frame
 * from the static CURRENTSLIDE index, which next and back step through.
 */
using UnityEngine;

[System.Serializable]
public class how2play : MonoBehaviour
{

	public     Texture2D slideA;
	public     Texture2D slideB;
	public     Texture2D slideC;
	public     Texture2D slideD;
	public     Texture2D slideE;
	public     Texture2D slideF;
	public     Texture2D slideG;
	public     Texture2D slideH;
	public     Texture2D slideI;
	public     Texture2D slideJ;

	/// <summary>
	/// Static so the Next and Back text scripts can read it and change it; Start resets it to 0.
	/// </summary>
	static public int CURRENTSLIDE;

	// Use this for initialization
	public virtual void  Awake (){	
		
		
		GUITexture menuTexture =  gameObject.GetComponent("GUITexture") as GUITexture;
	}
	
	public virtual void  Start (){ 
			
			CURRENTSLIDE = 0;
			
			
			}
			
			
			
			
	static public void next(){		
		CURRENTSLIDE++;
		// Clamped to 0–9 to match the ten slide cases in Update, so extra clicks past either end
		// leave the index where it is.
		if(CURRENTSLIDE > 9) CURRENTSLIDE = 9;
		}
		
		static public void back(){		
			CURRENTSLIDE--;
			if(CURRENTSLIDE < 0) CURRENTSLIDE = 0;		
		}
		
		
   
	
	// Update is called once per frame
	public virtual void  Update (){
	
	
	
	// next and back keep the index inside 0–9, so one of these cases always matches.
	switch(CURRENTSLIDE){
	
	 case 0:
	 guiTexture.texture = slideA;
	 break;
	 
	case 1:
	guiTexture.texture = slideB;
	break;
	
	case 2:
	guiTexture.texture = slideC;
	break;
	
	case 3:
	guiTexture.texture = slideD;
	break;
	
	case 4:
	guiTexture.texture = slideE;
	break;
	
	case 5:
	guiTexture.texture = slideF;
	break;
	
	case 6:
	guiTexture.texture = slideG;
	break;
	
	case 7:
	guiTexture.texture = slideH;
	break;
	
	case 8:
	guiTexture.texture = slideI;
	break;
	
	case 9:
	guiTexture.texture = slideJ;
	break;
	
	
	
	
	}
	
	
	
	
	
	}

}
