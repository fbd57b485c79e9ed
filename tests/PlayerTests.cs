// PlayerController's rules: damage with the hats' buffer, healing, the weapons, the rock, and
// swapping hats and capsules.
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
	static void Hit(string tag)
	{
		Thing(tag);
		Do("touch Player " + tag);
	}

	/// <summary>
	/// The rows show what each hit costs. With no hat (-1) a fire shot costs one life and a death
	/// bubble two, so both start from seven. Hat 0 leaves the first hit uncharged (7, then 6). Hat
	/// 4 cuts each death bubble to one life (6, then 5).
	/// </summary>
	[Theory]
	[InlineData(-1, "enemyProjectileFire", 6, 5)]
	[InlineData(-1, "deathBubble", 5, 3)]
	[InlineData(0, "enemyProjectile", 7, 6)]
	[InlineData(4, "deathBubble", 6, 5)]
	public void AHitCostsOneABadHitTwoAndTheFootballOrPopeTakesOneOfThem(int hat, string tag, int first, int second)
	{
		PlayerController.hat = hat;
		Open("zoop");
		Hit(tag);
		Assert.Equal(first, HealthControl.LIVES);
		// The second hit comes a second after the first, and the second expected value is read
		// only after that wait.
		Do("wait 1");
		Hit(tag);
		Assert.Equal(second, HealthControl.LIVES);
	}

	[Fact]
	public void AHitIsNotChargedAgainOnTheNextFloor()
	{
		Open("zoop");
		Hit("enemyProjectileFire");
		// The fire hit is charged once before levelUp loads the boss scene, so six lives must
		// remain there, not five.
		Do("touch Player levelUp", "wait 0.1");
		Assert.Equal("boss", Application.loadedLevelName);
		Assert.Equal(6, HealthControl.LIVES);
	}

	[Fact]
	public void ARocketHitsWhileTouchingAndAChaserHitsAndDies()
	{
		Open("zoop");
		// A rocket costs two lives the moment it touches, and the rocket itself is gone before any
		// frame passes.
		Hit("enemyProjectileRocket");
		Assert.Equal(5, HealthControl.LIVES);
		Assert.Empty(Tagged("enemyProjectileRocket"));
		Do("wait 1");
		Assert.Single(Engine.Live(), o => o.name == "explosion(Clone)");
		GameObject chaser = Place(Generator.chaser, Player.position);
		Do("touch Player chaser", "wait 0.1");
		Assert.Equal(3, HealthControl.LIVES);
		// Unity's bool conversion is false for a destroyed object, so this checks that the chaser
		// died on contact after taking two lives (5 to 3).
		Assert.False(chaser);
	}

	[Theory]
	[InlineData(3, 6)]
	[InlineData(5, 7)]
	public void AHealBubbleAddsThreeLivesUpToSeven(int lives, int healed)
	{
		Open("zoop");
		HealthControl.LIVES = lives;
		Hit("healBubble");
		Assert.Equal(healed, HealthControl.LIVES);
	}

	[Theory]
	[InlineData(0, "playerProjectile", 1, 2000, .15f)]
	[InlineData(1, "playerProjectileFire", 1, 1000, .01f)]
	[InlineData(2, "playerProjectileRocket", 1, 500, 1.5f)]
	[InlineData(4, "playerProjectileLaser", 3, 1500, .5f)]
	[InlineData(6, "playerProjectileWater", 1, 1000, .01f)]
	[InlineData(7, "playerProjectileDisint", 1, 400, 2.5f)]
	[InlineData(9, "playerProjectileSpg", 1, 1500, .1f)]
	[InlineData(10, "playerProjectileSpc", 1, 400, .15f)]
	public void EachGunFiresItsProjectileAtItsRateDividedByTheCowboyHats(int weapon, string tag, int perShot, float force, float rate)
	{
		PlayerController.weapon = weapon;
		// Hat 1 divides each row's rate by 1.5, and the frame counts below depend on it.
		PlayerController.hat = 1;
		Open("zoop");
		Do("mouse 400 500", "button 0 down");
		Assert.Equal(perShot, Tagged(tag).Length);
		// The force is compared to one decimal place.
		Assert.Equal(force, Tagged(tag)[0].GetComponent<Rigidbody>().force.z, 1);
		// Converts the divided rate to frames at 60 per second and stops one frame short of the
		// next volley. For rate 1.5 that is 1.5 / 1.5 * 60 - 1 = 59 quiet frames. For rate .01 it
		// is (int)0.4 - 1 = -1, so the loop is skipped.
		int quiet = (int)(rate / 1.5f * 60) - 1;
		for (int i = 0; i < quiet; i++)
			Engine.Frame();
		Assert.Equal(perShot, Tagged(tag).Length);
		// Three extra frames leave slack for rounding, and the check accepts more than two volleys
		// because the fastest guns fire on every frame.
		Engine.Frame();
		Engine.Frame();
		Engine.Frame();
		Assert.True(Tagged(tag).Length >= 2 * perShot);
	}

	[Fact]
	public void TheRockChargesWhileHeldUpTo2Point8AndIsThrownOnRelease()
	{
		PlayerController.weapon = 5;
		Open("zoop");
		Do("mouse 400 500", "button 0 down", "wait 4");
		// Holding the button charges the rock without throwing it, so no rock projectile exists
		// yet.
		Assert.Empty(Tagged("playerProjectileRock"));
		float charge = PlayerController.rockMultiplier;
		Assert.Equal(2.8f, charge, 1);
		Do("button 0 up");
		// The throw force scales with the charge, for example 200 * 2.8 = 560. Throwing also
		// leaves the player with weapon -1 and hides the LemonRock model.
		Assert.Equal(200 * charge, Tagged("playerProjectileRock").Single().GetComponent<Rigidbody>().force.z, 0);
		Assert.Equal(-1, PlayerController.weapon);
		Assert.False(Find<Renderer>("LemonRock").enabled);
	}

	[Fact]
	public void TheVuvuzelaFiresByItself()
	{
		PlayerController.weapon = 8;
		Open("zoop");
		// No button is pressed, so every vuvuzela projectile counted here is fired automatically.
		Do("wait 0.5");
		Assert.True(Tagged("playerProjectileVuvu").Length > 20);
	}

	/// <summary>
	/// Each new hat first takes the old one's effects off: squid (power 1.9, no cursor), then top
	/// hat (speed 1.6), then slug (speed .55).
	/// </summary>
	[Fact]
	public void AHatsEffectsAreReplacedNotStackedAndTheOldHatIsDropped()
	{
		Open("zoop");
		Place(Generator.aSquid, Player.position);
		Do("touch Player squidPickup", "key Space");
		Assert.Equal(1.9f, PlayerController.powerMult);
		Assert.Contains("Label noCursor", GUI.drawn);
		Assert.StartsWith("If he made it", Text("flavour2"));
		Place(Generator.aTophat, Player.position);
		Do("touch Player tophatPickup", "key Space", "mouse 400 500");
		Assert.Equal(1f, PlayerController.powerMult);
		Assert.Contains("Label cursorImage", GUI.drawn);
		// The squid is dropped back as exactly one pickup, and its model is hidden while the top
		// hat's shows.
		Assert.Single(Tagged("squidPickup"));
		Assert.False(Find<Renderer>("squid").enabled);
		Assert.True(Find<Renderer>("tophat").enabled);
		Place(Generator.aSlug, Player.position);
		Do("touch Player slugPickup", "key LeftShift");
		float z = Player.position.z;
		Do("move 0 1");
		// One frame of forward movement at speed 7 under the slug's .55 factor is 7 * .55 / 60,
		// about 0.0642, checked to four places.
		Assert.Equal(7 * .55f / 60, Player.position.z - z, 4);
	}

	[Fact]
	public void TheFlavourTextsClearFiveSecondsAfterASwap()
	{
		Open("zoop");
		Place(Generator.aCowboy, Player.position);
		// At 4.9 seconds the text is still up. The next wait takes it past five seconds, and the
		// text is empty by then.
		Do("touch Player cowboyPickup", "key Space", "wait 4.9");
		Assert.Equal("Yippee ki yay Mr. Falcon.", Text("flavour2"));
		Do("wait 0.2");
		Assert.Equal("", Text("flavour2"));
	}

	[Fact]
	public void TakingACapsuleDropsTheOneHeldAndTheHudShowsTheNew()
	{
		PlayerController.cap = 1;
		// Both fields are set before the scene opens, so it starts with a red capsule held and the
		// HUD shows capRed.
		canisterControl.CAPSULE = 1;
		Open("zoop");
		Assert.Equal("capRed", Icon("capsule"));
		Place(Generator.grnCap, Player.position);
		Do("touch Player capGrnPickup", "key Space", "wait 0.1");
		Assert.Equal(2, PlayerController.cap);
		Assert.Equal("capGrn", Icon("capsule"));
		// Taking green sets cap 2 and drops the red capsule as a single capRedPickup.
		Assert.Single(Tagged("capRedPickup"));
	}

	[Fact]
	public void EachLevelDrawsOnePairOfHealingColours()
	{
		// Opening the scene four times checks that every draw enables exactly two of the four
		// colour flags, never one or three.
		for (int level = 0; level < 4; level++)
		{
			Open("zoop");
			Assert.Equal(2, new[] { canisterControl.redHealth, canisterControl.grnHealth, canisterControl.bluHealth, canisterControl.prpHealth }.Count(h => h));
		}
	}

	[Fact]
	public void EOpensTheCapsuleIntoTheBubbleItsColourDrew()
	{
		Open("zoop");
		canisterControl.bluHealth = true;
		// Here cap 3 is paired with bluHealth and cap 4 with prpHealth. A colour whose flag is
		// true yields a heal bubble and a false one a death bubble. Opening the capsule resets cap
		// to 0.
		PlayerController.cap = 3;
		Do("key E");
		Assert.Single(Tagged("healBubble"));
		Assert.Equal(0, PlayerController.cap);
		canisterControl.prpHealth = false;
		PlayerController.cap = 4;
		Do("key E");
		Assert.Single(Tagged("deathBubble"));
	}
}
