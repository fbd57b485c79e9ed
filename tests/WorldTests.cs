// The level around the player: locked and sliding doors, walls, and the score's record.
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
	[Fact]
	public void ALockedDoorStaysShutWithoutTheKey()
	{
		Open("zoop");
		GameObject door = Place(Generator.horizDoor, Player.position);
		// Touching the door without the key leaves its VertDoor child in place.
		Do("touch Player aDoor");
		Assert.NotNull(door.transform.Find("VertDoor"));
	}

	[Fact]
	public void ASlidingDoorRisesWhileThePlayerIsNearAndSinksWhenHeLeaves()
	{
		Open("zoop");
		// The room is placed two units below and two ahead of the player, which is near enough for
		// the door to react.
		Transform door = Place(Generator.roomNS, Player.position + new Vector3(0, -2, 2)).transform.Find("door");
		float low = door.position.y;
		Do("wait 1");
		float high = door.position.y;
		Assert.InRange(high - low, 5.19f, 5.41f);
		Do("wait 1");
		// After the first second the door has stopped, so a second wait leaves it at the same
		// height.
		Assert.Equal(high, door.position.y);
		// Moving the player ten units back takes him out of range, and within a second the door is
		// back within 0.2 of its lowest point.
		Player.position += new Vector3(0, 0, -10);
		Do("wait 1");
		Assert.InRange(door.position.y - low, -0.01f, 0.21f);
	}

	[Theory]
	[InlineData("playerProjectileLaser", null)]
	[InlineData("enemyProjectileFire", null)]
	[InlineData("enemyProjectileRocket", "explosion(Clone)")]
	[InlineData("playerProjectileRock", "newRock(Clone)")]
	public void WallsStopShotsAndLeaveAnExplosionOrARock(string tag, string left)
	{
		Open("zoop");
		// The multiplier is set to 2 so the last check can tell whether the shot reset it. Only a
		// rock resets it to 1.
		PlayerController.rockMultiplier = 2;
		GameObject shot = Thing(tag, 30);
		Do("touch " + tag + " wall");
		Assert.False(shot);
		// A null left makes the expected value false, so no leftover may sit where the shot was.
		// Otherwise the named object must appear at that spot.
		Assert.Equal(left != null, Engine.Live().Any(o => o.name == left && Vector3.Distance(o.transform.position, shot.transform.position) < 0.01f));
		Assert.Equal(tag == "playerProjectileRock" ? 1 : 2, PlayerController.rockMultiplier);
	}

	[Fact]
	public void TheScoreLineKeepsTheBestScoreAsTheRecord()
	{
		PlayerPrefs.SetInt("High Score", 50);
		Open("zoop");
		Assert.Equal("current: 0 record: 50", Text("score"));
		ScoreControl.currentScore = 80;
		// A current score above the stored 50 is also shown as the record, so both read 80.
		Do("wait 0.1");
		Assert.Equal("current: 80 record: 80", Text("score"));
	}
}
