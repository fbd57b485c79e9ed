// The title menu and the how-to-play slides.
using UnityEngine;
using Xunit;

/// <summary>
/// The title buttons, the idle timeout, the title model and camera, and the slide buttons.
/// </summary>
public class MenuTests : GameTest
{
	[Theory]
	[InlineData("How to play", "how2play")]
	[InlineData("Credits", "credits")]
	[InlineData("High scores", "highScores")]
	public void EachTitleButtonLoadsItsScene(string button, string scene)
	{
		Open("title");
		Do("click " + button);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void QuitLeavesTheProgram()
	{
		Open("title");
		Do("click Quit");
		Assert.True(Engine.quit);
		// The Quit button's own label changes to "Leaving..." as the engine's quit flag is set.
		Assert.Equal("Leaving...", Text("Quit"));
	}

	[Fact]
	public void SixtyIdleSecondsOnTheTitleGoToTheCinema()
	{
		Open("title");
		// The idle switch falls between 59.9 and 60.1 seconds.
		Do("wait 59.9");
		Assert.Equal("title", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("cinema", Application.loadedLevelName);
	}

	[Fact]
	public void TheTitleModelWavesOverItsWalkAndTheCameraTurns()
	{
		Open("title");
		Quaternion start = Camera.main.transform.rotation;
		Do("wait 1");
		Animation model = Find<Animation>("zoop");
		Assert.Equal("zoopWalk", model.playing);
		// armRun plays on layer 10 and blends additively, which lets the wave sit on top of
		// zoopWalk.
		Assert.Equal(10, model["armRun"].layer);
		Assert.Equal(AnimationBlendMode.Additive, model["armRun"].blendMode);
		Assert.NotEqual(start.eulerAngles, Camera.main.transform.rotation.eulerAngles);
	}

	[Fact]
	public void TheSlidesStopAtBothEndsAndEachButtonHidesAtItsEnd()
	{
		Open("how2play");
		// Ten slides, A to J, take nine clicks; the extra two check that the ends stop. A hidden
		// button shows an empty label.
		for (int i = 0; i < 11; i++)
			Do("click Next");
		Assert.Equal("slideJ", Icon("slides"));
		Assert.Equal("", Text("Next"));
		Assert.Equal("Back", Text("Back"));
		for (int i = 0; i < 11; i++)
			Do("click Back");
		Assert.Equal("slideA", Icon("slides"));
		Assert.Equal("", Text("Back"));
		Assert.Equal("Next", Text("Next"));
	}

	[Fact]
	public void ASecondVisitStartsAsTheFirstWithBackHiddenAndNextWorking()
	{
		Open("how2play");
		// Nine clicks reach slideJ. After going to the menu and back, the slides must start again
		// at slideA, with Back hidden and Next advancing to slideB.
		for (int i = 0; i < 9; i++)
			Do("click Next");
		Do("click Menu", "click How to play", "wait 0.1");
		Assert.Equal("", Text("Back"));
		Do("click Next");
		Assert.Equal("slideB", Icon("slides"));
	}
}
