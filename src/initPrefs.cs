/*
 * Seeds PlayerPrefs with defaults for the ten high-score slots and for the highest level, then
 * shows the top score and level on this object's text. Each key is written only when it is absent,
 * so stored entries survive.
 */
using UnityEngine;

[System.Serializable]
public class initPrefs : MonoBehaviour
{
	public	string outString;
		public virtual void  Start (){
			
			
				
				 //check for high score, set to zero if it doesnt exist
				if(!PlayerPrefs.HasKey("High Score")){
					// Scores default to 0 and names to "---", so an empty slot shows a placeholder
					// name instead of the empty string GetString would return.
					PlayerPrefs.SetInt("High Score", 0);
					}
					
					if(!PlayerPrefs.HasKey("High ScoreName")){
					PlayerPrefs.SetString("High ScoreName", "---");
					}
					//check for high score, set to zero if it doesnt exist
			
				if(!PlayerPrefs.HasKey("High Score2")){
					PlayerPrefs.SetInt("High Score2", 0);
					}
					
					if(!PlayerPrefs.HasKey("High ScoreName2")){
					PlayerPrefs.SetString("High ScoreName2", "---");
					}
					
				if(!PlayerPrefs.HasKey("High Score3")){
					PlayerPrefs.SetInt("High Score3", 0);
					}
					
					if(!PlayerPrefs.HasKey("High ScoreName3")){
					PlayerPrefs.SetString("High ScoreName3", "---");
					}				
				if(!PlayerPrefs.HasKey("High Score4")){
					PlayerPrefs.SetInt("High Score4", 0);
					}
					
					if(!PlayerPrefs.HasKey("High ScoreName4")){
					PlayerPrefs.SetString("High ScoreName4", "---");
					}
				if(!PlayerPrefs.HasKey("High Score5")){
					PlayerPrefs.SetInt("High Score5", 0);
					}
					
					if(!PlayerPrefs.HasKey("High ScoreName5")){
					PlayerPrefs.SetString("High ScoreName5", "---");
					}
				if(!PlayerPrefs.HasKey("High Score6")){
					PlayerPrefs.SetInt("High Score6", 0);
					}
					
					if(!PlayerPrefs.HasKey("High ScoreName6")){
					PlayerPrefs.SetString("High ScoreName6", "---");
					}
				if(!PlayerPrefs.HasKey("High Score7")){
					PlayerPrefs.SetInt("High Score7", 0);
					}
					
					if(!PlayerPrefs.HasKey("High ScoreName7")){
					PlayerPrefs.SetString("High ScoreName7", "---");
					}
				if(!PlayerPrefs.HasKey("High Score8")){
					PlayerPrefs.SetInt("High Score8", 0);
					}
					
					if(!PlayerPrefs.HasKey("High ScoreName8")){
					PlayerPrefs.SetString("High ScoreName8", "---");
					}
				if(!PlayerPrefs.HasKey("High Score9")){
					PlayerPrefs.SetInt("High Score9", 0);
					}
					
					if(!PlayerPrefs.HasKey("High ScoreName9")){
					PlayerPrefs.SetString("High ScoreName9", "---");
					}
				if(!PlayerPrefs.HasKey("High Score10")){
					PlayerPrefs.SetInt("High Score10", 0);
					}
					
					if(!PlayerPrefs.HasKey("High ScoreName10")){
					PlayerPrefs.SetString("High ScoreName10", "---");
					}
			
				// Seeded the same way as the score slots and read for the display below.
				if(!PlayerPrefs.HasKey("High Level")){
					PlayerPrefs.SetInt("High Level", 0);
					}
			
			// Reads back only slot 1 and High Level, which the checks above have made sure exist.
			guiText.text = "Current High Score: " + PlayerPrefs.GetInt("High Score") + "  " + "Highest Level: " + PlayerPrefs.GetInt("High Level");
			
			
			
			
			
			}
		
		
		
		public virtual void  Update (){
		// Sets the run score to 0 every frame while this object is active, so a new run starts
		// from 0 whatever the last run left.
		ScoreControl.currentScore = 0;
		}

}
