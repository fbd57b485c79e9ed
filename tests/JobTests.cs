// One short test for each job of ../shared/JOBS.md, through the scenes as the example builds them.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test per job, each opening a scene and driving it through Do commands, then checking the
/// loaded level, texts, icons, tagged objects and the shared static fields.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void IntroPlaysTheLogoMovieWithItsSoundThenTheCinema()
	{
		Open(0);
		// The waits bracket the switch: still on logo at 4.9 seconds, on cinema by 5.1.
		Do("wait 4.9");
		Assert.Equal("logo", Application.loadedLevelName);
		Assert.True(Find<logoLightFlash>("logo").myMovie.isPlaying);
		Assert.True(Find<AudioSource>("logo").isPlaying);
		Do("wait 0.2");
		Assert.Equal("cinema", Application.loadedLevelName);
	}

	[Fact]
	public void CinemaAndCreditsGoToTheTitleWhenTheyEndOrAtAnyKey()
	{
		Open("cinema");
		// The cinema must still be playing at 23.9 seconds and must have handed over to the title
		// by 24.1.
		Do("wait 23.9");
		Assert.True(((MovieTexture)Find<Renderer>("screen").material.mainTexture).isPlaying);
		Assert.Equal("cinema", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("title", Application.loadedLevelName);
		Open("credits");
		Do("key Return");
		Assert.Equal("title", Application.loadedLevelName);
	}

	[Fact]
	public void TitlePutsSharedStateBackShowsTheRecordsAndPlayLoadsTheFirstLevel()
	{
		// Each shared static is set away from its start value first, so the assertions after Open
		// show that the title itself put LIVES back to 7, HASKEY to false and weapon to 3.
		HealthControl.LIVES = 2;
		keyControl.HASKEY = true;
		PlayerController.weapon = 7;
		Open("title");
		Assert.Equal(7, HealthControl.LIVES);
		Assert.False(keyControl.HASKEY);
		Assert.Equal(3, PlayerController.weapon);
		Assert.Equal("Current High Score: 0  Highest Level: 0", Text("records"));
		// The placeholder name "---" under this key shows that the title has filled the score
		// table before anything is typed.
		Assert.Equal("---", PlayerPrefs.GetString("High ScoreName10"));
		Do("click Play");
		Assert.Equal("zoop", Application.loadedLevelName);
	}

	[Fact]
	public void HowToPlayStepsThroughTheSlidesAndReturnsToTheMenu()
	{
		Open("how2play");
		Assert.Equal("slideA", Icon("slides"));
		// Next, Next, Back goes A to B to C and back to B.
		Do("click Next", "click Next", "click Back");
		Assert.Equal("slideB", Icon("slides"));
		Do("click Menu");
		Assert.Equal("title", Application.loadedLevelName);
	}

	[Fact]
	public void PlayFromTheTitleGeneratesALevelWithRoomsEnemiesTheKeyHolderAndTheExit()
	{
		Open("title");
		Do("click Play", "wait 0.1");
		// 35 rooms is the generator's unwidened grid; the widening test in LevelGenTests shows 9
		// columns giving 45, so 5 rows and 7 columns here.
		Assert.Equal(35, Engine.Live().Count(o => o.name.StartsWith("room")));
		GameObject[] enemies = Tagged("enemy");
		Assert.NotEmpty(enemies);
		// Exactly one enemy holds the key, and there is exactly one level exit.
		Assert.Single(enemies, e => e.GetComponent<enemyHealth>().isKeyMaster);
		Assert.Single(Tagged("levelUp"));
		Assert.Equal("Current Level : 1", Text("floor"));
	}

	[Fact]
	public void ThePlayerMovesAtTheHatsSpeedAndTurnsTowardThePointer()
	{
		PlayerController.hat = 2;
		Open("zoop");
		Do("mouse 400 300");
		Vector3 start = Player.position;
		Do("move 1 0");
		// With hat 2 one step of "move 1 0" must advance x by 7 × 1.5 / 60 = 0.175, compared to 4
		// decimal places.
		Assert.Equal(7 * 1.5f / 60, Player.position.x - start.x, 4);
		Assert.Equal("zoopWalk", Find<Animation>("zoop").playing);
		Do("mouse 600 300");
		// Moving the pointer from x 400 to 600 turns the player to a yaw of 90 degrees, within 1
		// degree. When it only turns, the walk animation gives way to idle.
		Assert.Equal(90, Player.eulerAngles.y, 1);
		Assert.Equal("idle", Find<Animation>("zoop").playing);
		Player.position = new Vector3(15, 2, 0);
		Do("mouse 800 300");
		// With the player moved to x 15, a pointer at 800 must still give 90 degrees.
		Assert.Equal(90, Player.eulerAngles.y, 1);
	}

	[Fact]
	public void ThePewGunFiresLasersAtItsRateWhileTheButtonIsHeld()
	{
		Open("zoop");
		Do("mouse 400 500", "button 0 down");
		GameObject shot = Tagged("playerProjectileLaser").Single();
		// A pointer below the centre sends the laser along +z with a force of 1500.
		Assert.Equal(1500, shot.GetComponent<Rigidbody>().force.z, 1);
		// No second laser 0.6 seconds on, but one by 0.8 seconds: the fire interval lies between
		// those two times.
		Do("wait 0.6");
		Assert.Single(Tagged("playerProjectileLaser"));
		Do("wait 0.2");
		Assert.Equal(2, Tagged("playerProjectileLaser").Length);
	}

	[Fact]
	public void SpaceSwapsTheTouchedGunDropsTheOldOneAndTheHudFollows()
	{
		Open("zoop");
		// The pickup is half a unit ahead, close enough to be touched.
		GameObject spread = Place(Generator.spreadPickUp, Player.position + new Vector3(0, 0, 0.5f));
		Do("touch Player spreadPickup", "key Space");
		Assert.Equal(4, PlayerController.weapon);
		Assert.False(spread);
		// The old pew gun must lie within 0.01 of (0, 1.45, 0).
		Assert.Contains(Tagged("pewPickup"), p => Vector3.Distance(p.transform.position, new Vector3(0, 1.45f, 0)) < 0.01f);
		Assert.Equal("spread", Icon("weapon"));
		Assert.StartsWith("Spreader!", Text("flavour"));
	}

	[Theory]
	[InlineData(1, "healBubble")]
	[InlineData(2, "deathBubble")]
	public void AThrownCapsuleBurstsAtAWallIntoTheBubbleItsColourDrew(int colour, string bubble)
	{
		Open("zoop");
		// Both canister flags are fixed so that the colour alone decides the bubble: 1 gives
		// healBubble and 2 gives deathBubble.
		canisterControl.redHealth = true;
		canisterControl.grnHealth = false;
		PlayerController.cap = colour;
		Do("button 1 down", "button 1 up");
		Assert.Equal(0, PlayerController.cap);
		GameObject canister = Tagged("canisterThrow").Single();
		Assert.Equal(colour, canister.GetComponent<canisterCollide>().capNum);
		Vector3 at = canister.transform.position;
		Do("touch canisterThrow wall");
		Assert.False(canister);
		// The bubble must appear exactly where the canister was before it hit the wall.
		Assert.Equal(at, Tagged(bubble).Single().transform.position);
	}

	[Fact]
	public void AShotCostsOneLifeInItsGracePeriodAndFallingOutLoadsTheKillScreen()
	{
		Open("zoop");
		Thing("enemyProjectile");
		// The first hit takes LIVES to 6. The second comes 0.1 seconds later and costs nothing.
		// The third, at about 1.1 seconds, costs one more, so the grace period ends somewhere
		// between those times.
		Do("touch Player enemyProjectile", "wait 0.1");
		Assert.Equal(6, HealthControl.LIVES);
		Assert.Equal("health6", Icon("health"));
		Thing("enemyProjectile");
		Do("touch Player enemyProjectile", "wait 1");
		Assert.Equal(6, HealthControl.LIVES);
		Thing("enemyProjectile");
		Do("touch Player enemyProjectile");
		Assert.Equal(5, HealthControl.LIVES);
		Do("touch Player fallout", "wait 0.1");
		Assert.Equal("killScreen", Application.loadedLevelName);
	}

	[Fact]
	public void TheLevelsChaserClosesInAndATurretInRangeTurnsToThePlayerAndFiresOncePerOddSecond()
	{
		Open("zoop");
		// GetComponent returns null when the enemy has no chaserMove, which converts to false, so
		// this picks the first enemy that has one.
		GameObject chaser = Tagged("enemy").First(e => e.GetComponent<chaserMove>());
		ClearEnemies(chaser);
		chaser.transform.position = Player.position + new Vector3(-10, 0, 0);
		GameObject turret = Place(Generator.simpleTurret, new Vector3(10, 3.1f, 0));
		Do("wait 2");
		// Starting ten units away, the chaser must be within seven after two seconds.
		Assert.InRange(Vector3.Distance(chaser.transform.position, Player.position), 0, 7);
		Assert.Single(Tagged("enemyProjectile"));
		Do("wait 2");
		Assert.Equal(2, Tagged("enemyProjectile").Length);
		// The turret at x 10 faces the player toward −x. Through the stub's Degrees, atan2 gives
		// −90, which becomes 270, so the test allows 268 to 272.
		Assert.InRange(turret.transform.eulerAngles.y, 268, 272);
	}

	[Fact]
	public void ShotsKillTheKeyHolderWhichDropsTheKeyAndScores()
	{
		Open("zoop");
		enemyHealth holder = Tagged("enemy").Select(e => e.GetComponent<enemyHealth>()).Single(e => e.isKeyMaster);
		holder.transform.position = Player.position + new Vector3(0, 0, 3);
		Thing("playerProjectileLaser", 3);
		Do("touch playerProjectileLaser enemy");
		// The laser leaves the holder at 5 health and the rocket then kills it.
		Assert.Equal(5, holder.health);
		Thing("playerProjectileRocket", 3);
		Do("touch playerProjectileRocket enemy");
		Assert.False(holder);
		// The holder's transform is still readable after destruction, and the key must lie exactly
		// where the holder stood.
		Assert.Equal(holder.transform.position, Tagged("aKey").Single().transform.position);
		Assert.NotEqual(0, holder.scoreFor);
		Assert.Equal(holder.scoreFor, ScoreControl.currentScore);
	}

	[Fact]
	public void TheKeyOpensALockedDoorAndTheExitLoadsTheNextLevel()
	{
		Open("zoop");
		// The key prefab is taken from the first enemy's keyDrop and placed on the player, so
		// touching it at once gives the key.
		Place(Find<enemyHealth>(Tagged("enemy")[0].name).keyDrop, Player.position);
		Do("touch Player aKey", "wait 0.1");
		Assert.Equal("yesKey", Icon("key"));
		GameObject door = Place(Generator.vertDoor, Player.position);
		Do("touch Player aDoor");
		// Opening removes the VertDoor child, plays doorOpen on lockedDoor and spends the key.
		Assert.Null(door.transform.Find("VertDoor"));
		Assert.Equal("doorOpen", door.transform.Find("lockedDoor").GetComponent<Animation>().playing);
		Assert.False(keyControl.HASKEY);
		Do("touch Player levelUp", "wait 0.1");
		Assert.Equal("boss", Application.loadedLevelName);
		Assert.Equal("Current Level : 2", Text("floor"));
		// By then the score is 130 and the High Level pref has reached 2.
		Assert.Equal(130, ScoreControl.currentScore);
		Assert.Equal(2, PlayerPrefs.GetInt("High Level"));
	}

	[Fact]
	public void TheKillScreenPutsTheNamedScoreInTheTableThatTheHighScoresShow()
	{
		Open("title");
		ScoreControl.currentScore = 250;
		Open("killScreen");
		Assert.Equal("Your Score Was: 250 and you reached Floor 1", Text("score"));
		Do("type Ann", "click Ok");
		Assert.Equal("highScores", Application.loadedLevelName);
		Do("wait 0.1");
		// The new entry heads the table, followed by the placeholder entries, one per line.
		Assert.StartsWith("Ann: 250\n---: 0\n", Text("table"));
		Do("click Menu");
		Assert.Equal("title", Application.loadedLevelName);
	}
}
