/*
 * Keeps a ten-slot high-score table in PlayerPrefs under the keys "High Score" to "High Score10"
 * and "High ScoreName" to "High ScoreName10", and shows the finished run's score and floor. Awake
 * copies every slot into the static fields. updateScore compares ScoreControl.currentScore with
 * those copies to pick a slot. The InsertTo methods then chain downward: each first pushes its
 * slot's old entry into the next slot, then writes the new entry, so the old tenth entry is
 * dropped. Only PlayerPrefs is written; the static fields keep their Awake values until Awake runs
 * again.
 */
using UnityEngine;

[System.Serializable]
public class endStats2 : MonoBehaviour
{

    /// <summary>
    /// updateScore treats slot 1 as the highest score and slot 10 as the lowest; each N field holds
    /// the name for the same slot.
    /// </summary>
    static public int highScore;
    static public int highScore2;
    static public int highScore3;
    static public int highScore4;
    static public int highScore5;
    static public int highScore6;
    static public int highScore7;
    static public int highScore8;
    static public int highScore9;
    static public int highScore10;

    static public string highScoreN = "";
    static public string highScoreN2 ="";
    static public string highScoreN3 = "";
    static public string highScoreN4 = "";
    static public string highScoreN5 = "";
    static public string highScoreN6 = "";
    static public string highScoreN7 = "";
    static public string highScoreN8 = "";
    static public string highScoreN9 = "";
    static public string highScoreN10 = "";
    
    
    
    public virtual void  Awake (){
    
    	// GetInt yields 0 and GetString an empty string for any key that was never set.
    	highScore = PlayerPrefs.GetInt("High Score");
    	highScore2 = PlayerPrefs.GetInt("High Score2");
    	highScore3 = PlayerPrefs.GetInt("High Score3");
    	highScore4 = PlayerPrefs.GetInt("High Score4");
    	highScore5 = PlayerPrefs.GetInt("High Score5");
    	highScore6 = PlayerPrefs.GetInt("High Score6");
    	highScore7 = PlayerPrefs.GetInt("High Score7");
    	highScore8 = PlayerPrefs.GetInt("High Score8");
    	highScore9 = PlayerPrefs.GetInt("High Score9");
    	highScore10 = PlayerPrefs.GetInt("High Score10");
    	
    	highScoreN = PlayerPrefs.GetString("High ScoreName");
    	highScoreN2 = PlayerPrefs.GetString("High ScoreName2");
    	highScoreN3 = PlayerPrefs.GetString("High ScoreName3");
    	highScoreN4 = PlayerPrefs.GetString("High ScoreName4");
    	highScoreN5 = PlayerPrefs.GetString("High ScoreName5");
    	highScoreN6 = PlayerPrefs.GetString("High ScoreName6");
    	highScoreN7 = PlayerPrefs.GetString("High ScoreName7");
    	highScoreN8 = PlayerPrefs.GetString("High ScoreName8");
    	highScoreN9 = PlayerPrefs.GetString("High ScoreName9");
    	highScoreN10 = PlayerPrefs.GetString("High ScoreName10");
    }
    
    
    static public void InsertTo1(object score, object n)
    {
    
    
    	// The slot's previous entry, taken from the Awake copies, is pushed down first; the chain
    	// runs through InsertTo10, so every lower slot shifts by one before this slot is
    	// overwritten.
    	InsertTo2(highScore, highScoreN);	
    	// Unboxes the argument, so score must arrive as a boxed int and n as a string or null.
    	PlayerPrefs.SetInt("High Score", ((int)score) );
    	PlayerPrefs.SetString("High ScoreName", ((string)n) );    	
    }
    
    static public void InsertTo2(object score, object n)
    {
    	
    	InsertTo3(highScore2, highScoreN2);
    	PlayerPrefs.SetInt("High Score2", ((int)score) );
    	PlayerPrefs.SetString("High ScoreName2", ((string)n) );    	
    }
    
    static public void InsertTo3(object score, object n)
    {
  
    
    	InsertTo4(highScore3, highScoreN3);
    	PlayerPrefs.SetInt("High Score3", ((int)score) );
    	PlayerPrefs.SetString("High ScoreName3", ((string)n) );   	
    }
    
    static public void InsertTo4(object score, object n)
    {
    
    	InsertTo5(highScore4, highScoreN4);
    	PlayerPrefs.SetInt("High Score4", ((int)score) );
    	PlayerPrefs.SetString("High ScoreName4", ((string)n) ); 	
    }
    
    static public void InsertTo5(object score, object n){
    	
    	InsertTo6(highScore5, highScoreN5);	
    	PlayerPrefs.SetInt("High Score5", ((int)score) );
    	PlayerPrefs.SetString("High ScoreName5", ((string)n) ); 	
    }
    
    static public void InsertTo6(object score, object n){
    	
    	
    	InsertTo7(highScore6, highScoreN6);
    	PlayerPrefs.SetInt("High Score6", ((int)score) );
    	PlayerPrefs.SetString("High ScoreName6", ((string)n) ); 
    }
    
    static public void InsertTo7(object score, object n){
    	
    	 
    	InsertTo8(highScore7, highScoreN7);
    	PlayerPrefs.SetInt("High Score7", ((int)score) );
    	PlayerPrefs.SetString("High ScoreName7", ((string)n) ); 
    }
    
    
    static public void InsertTo8(object score, object n){
    	   
    	
    	InsertTo9(highScore8, highScoreN8);
    	PlayerPrefs.SetInt("High Score8", ((int)score) );
    	PlayerPrefs.SetString("High ScoreName8", ((string)n) ); 
    }
    
    static public void InsertTo9(object score, object n){
    	
    	
    	InsertTo10(highScore9, highScoreN9);
    	PlayerPrefs.SetInt("High Score9", ((int)score) );
    	PlayerPrefs.SetString("High ScoreName9", ((string)n) ); 
    }
    
    static public void InsertTo10(object score, object n){
    
    	// No further call here: the entry that was in slot 10 is overwritten and not passed on, so
    	// it leaves the table.
    	PlayerPrefs.SetInt("High Score10", ((int)score) );
    	PlayerPrefs.SetString("High ScoreName10", ((string)n) ); 
    } 
    
    
    
    /// <summary>
    /// Tests the slots from the top and inserts at the first one whose stored score is strictly
    /// lower. Example: with slots 90, 70 and 50 and a current score of 60, the tests fail at 90 and
    /// 70 and pass at 60 &gt; 50. That calls InsertTo3, which moves 50 to slot 4 and stores 60 in
    /// slot 3. A tie goes below the equal entry, and a score not above slot 10 is not recorded.
    /// </summary>
    static public void updateScore(object name){
    	
    	// The name is passed through unchanged as the boxed argument.
    	var currentscore = ScoreControl.currentScore;
    	
    	if (currentscore > highScore )
    	InsertTo1(currentscore, name);
    	else if (currentscore > highScore2 )
    	InsertTo2(currentscore, name);
    	else if(currentscore > highScore3 )  
    		InsertTo3(currentscore, name);
    	else if(currentscore > highScore4 ) 			
    		InsertTo4(currentscore, name);
    	else if(currentscore > highScore5 )							
    		InsertTo5(currentscore, name);
    	else if(currentscore > highScore6 )			
    		InsertTo6(currentscore, name);
    	else if(currentscore > highScore7 )			
    		InsertTo7(currentscore, name);
    	else if(currentscore > highScore8 )			
    		InsertTo8(currentscore, name);
    	else if(currentscore > highScore9 )			
    		InsertTo9(currentscore, name);
    	else if(currentscore > highScore10 )			
    		InsertTo10(currentscore, name);
    }
    
	
	// Update is called once per frame
	public void  Update ()
	{
		// Rebuilt every frame from the live score and floor values.
		guiText.text = "Your Score Was: " + ScoreControl.currentScore + " and you reached Floor " + floorDisplay.CURRENTFLOOR;
		
		
	
	}	

}
