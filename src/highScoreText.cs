/*
 * Reads ten saved scores and ten saved names from PlayerPrefs and shows them as ten "name: score"
 * lines. The first entry uses the keys "High Score" and "High ScoreName", and entries 2–10 append
 * their number to those keys. Nothing here sorts the entries, so they print in key order.
 */
using UnityEngine;
using System;

[Serializable]
public class highScoreText : MonoBehaviour
{
	/// <summary>
	/// The first slot reads the suffix-free "High Score" key, the same one ScoreControl and
	/// endStats read.
	/// </summary>
	private int highScore;
	private int highScore2;
	private int highScore3;
	private int highScore4;
	private int highScore5;
	private int highScore6;
	private int highScore7;
	private int highScore8;
	private int highScore9;
	private int highScore10;
	
	private string highScoreN = "";
	private string highScoreN2 = "";
	private string highScoreN3 = "";
	private string highScoreN4 = "";
	private string highScoreN5 = "";
	private string highScoreN6 = "";
	private string highScoreN7 = "";
	private string highScoreN8 = "";
	private string highScoreN9 = "";
	private string highScoreN10 = "";

	/// <summary>
	/// Values are loaded once, so anything saved after this scene loads appears only when the scene
	/// reloads. Missing keys give 0 and an empty string, so an unused row reads ": 0".
	/// </summary>
	public void Awake()
	{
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
	public void Update()
	{
		// The same string is rebuilt every frame from the values cached in Awake, for example
		// "Sam: 1200" on the first line.
		guiText.text = highScoreN + ": " + highScore + "\n" +
		highScoreN2 + ": " + highScore2 + "\n" +
		highScoreN3 + ": " + highScore3 + "\n" +
		highScoreN4 + ": " + highScore4 + "\n" +
		highScoreN5 + ": " + highScore5 + "\n" +
		highScoreN6 + ": " + highScore6 + "\n" +
		highScoreN7 + ": " + highScore7 + "\n" +
		highScoreN8 + ": " + highScore8 + "\n" +
		highScoreN9 + ": " + highScore9 + "\n" +
		highScoreN10 + ": " + highScore10;
	}
}
