// The ten-place high score table that the end scenes write and the high score scene shows.
using System.Linq;
using UnityEngine;
using Xunit;

public class ScoreTests : GameTest
{
	/// <summary>
	/// A table of 100 down to 10, named A to J.
	/// </summary>
	static void Table()
	{
		for (int i = 0; i < 10; i++)
		{
			// The first place uses keys with no suffix and places 2 to 10 use their number. For
			// example, i = 0 writes "High Score" = 100 with name A, and i = 9 writes "High
			// Score10" = 10 with name J.
			string place = i == 0 ? "" : (i + 1).ToString();
			PlayerPrefs.SetInt("High Score" + place, 100 - 10 * i);
			PlayerPrefs.SetString("High ScoreName" + place, ((char)('A' + i)).ToString());
		}
	}

	static string[] Shown(int score, string name, string scene = "killScreen")
	{
		ScoreControl.currentScore = score;
		Open(scene);
		// Enters the name, confirms it, and returns the shown table split into one line per place.
		Do("type " + name, "click Ok", "wait 0.1");
		return Text("table").Split('\n');
	}

	[Fact]
	public void AScoreGoesBelowItsTieAboveTheFirstItBeatsAndTheTenthDropsOff()
	{
		Table();
		string[] table = Shown(90, "New");
		Assert.Equal(new[] { "A: 100", "B: 90", "New: 90", "C: 80" }, table.Take(4));
		Assert.Equal("I: 20", table[9]);
	}

	[Fact]
	public void AScoreNotAboveTheTenthChangesNothing()
	{
		Table();
		// 10 only equals J's score, so every place keeps its entry.
		string[] table = Shown(10, "New");
		Assert.Equal("B: 90", table[1]);
		Assert.Equal("J: 10", table[9]);
	}

	[Fact]
	public void TheWinScreenShowsTheRecordsAndMarksTheName()
	{
		Table();
		PlayerPrefs.SetInt("High Level", 3);
		floorDisplay.CURRENTFLOOR = 3;
		ScoreControl.currentScore = 300;
		Open("win");
		Assert.Equal("Current High Score: 100  Highest Level: 3", Text("records"));
		Assert.Equal("Your Score Was: 300 and you reached Floor 3", Text("score"));
		// The new entry's line is marked with a leading "* ".
		Assert.Equal("* Zed: 300", Shown(300, "Zed", "win")[0]);
	}

	[Fact]
	public void RestartGoesBackToTheTitle()
	{
		Open("killScreen");
		Do("click Restart");
		Assert.Equal("title", Application.loadedLevelName);
	}
}
