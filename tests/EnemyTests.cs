// The enemies: how each moves and fires, what each player projectile does to them, and the boss.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test opens a scene, places or picks the enemy it needs and checks what is on the field
/// afterwards. Usually this is the projectiles counted by tag, or an enemy's health.
/// </summary>
public class EnemyTests : GameTest
{
	static Transform Prefab(string name)
	{
		// Reads the named public field of the generator by reflection, so every enemy string in
		// the data below must match a field of levelGen exactly. A wrong name makes GetField
		// return null and the test fails with a NullReferenceException, not an assertion.
		return (Transform)typeof(levelGen).GetField(name).GetValue(Generator);
	}

	[Theory]
	[InlineData("fireTurret", "enemyProjectileFire", 100, null)]
	[InlineData("rocketTurret", "enemyProjectileRocket", 1, null)]
	[InlineData("badGuy", "enemyProjectile", 1, "roboShoot")]
	[InlineData("fireGuy", "enemyProjectileFire", 100, null)]
	[InlineData("rocketGuy", "enemyProjectileRocket", 1, "roboShoot")]
	public void EachShooterFiresAtThePlayerInRangeAtItsOwnRate(string enemy, string tag, int least, string animation)
	{
		Open("zoop");
		ClearEnemies();
		// Three units ahead puts the shooter in range; the out-of-range test uses eleven.
		GameObject shooter = Place(Prefab(enemy), Player.position + new Vector3(0, 1, 3));
		Do("wait 2");
		// A rocket shooter must have exactly one rocket out after two seconds (least 1 gives the
		// range 1 to 1). A fire shooter must have between 100 and 200 flames out.
		Assert.InRange(Tagged(tag).Length, least, least == 1 ? 1 : 200);
		// The null-conditional gives null for a shooter with no Animation component, which is what
		// the null rows expect.
		Assert.Equal(animation, shooter.GetComponent<Animation>()?.playing);
	}

	[Fact]
	public void AShooterOutOfRangeHoldsItsFire()
	{
		Open("zoop");
		ClearEnemies();
		Place(Generator.fireTurret, Player.position + new Vector3(0, 1, 11));
		Do("wait 2");
		Assert.Empty(Tagged("enemyProjectileFire"));
	}

	[Fact]
	public void AWalkerWanders()
	{
		Open("zoop");
		ClearEnemies();
		GameObject walker = Place(Generator.badGuy, new Vector3(40, 2, 0));
		Do("wait 2");
		Assert.NotEqual(new Vector3(40, 2, 0), walker.transform.position);
	}

	[Fact]
	public void TheBossGuardsFireEachAtItsRate()
	{
		Open("boss");
		Player.position = new Vector3(0, 2, -15);
		Do("wait 2");
		// Three or four plain shots in the two seconds, exactly one rocket and more than a hundred
		// flames.
		Assert.InRange(Tagged("enemyProjectile").Length, 3, 4);
		Assert.Single(Tagged("enemyProjectileRocket"));
		Assert.True(Tagged("enemyProjectileFire").Length > 100);
	}

	[Theory]
	[InlineData("playerProjectile", -8)]
	[InlineData("playerProjectileFire", -2)]
	[InlineData("playerProjectileWater", -1)]
	[InlineData("playerProjectileDisint", -80)]
	[InlineData("playerProjectileVuvu", -2)]
	[InlineData("playerProjectileSpg", -2)]
	[InlineData("playerProjectileSpc", -4)]
	[InlineData("deathBubble", -130)]
	[InlineData("healBubble", 30)]
	public void EachPlayerProjectileDoesItsDamageAndIsUsedUpButBubblesStay(string tag, float change)
	{
		Open("zoop");
		enemyHealth enemy = Tagged("enemy")[0].GetComponent<enemyHealth>();
		// Starting at 200 keeps every row above zero, so the enemy survives to be read; the
		// deepest is deathBubble, at 200 - 130 = 70.
		enemy.health = 200;
		GameObject shot = Thing(tag);
		shot.transform.position = enemy.transform.position;
		Do("touch enemy " + tag);
		Assert.Equal(200 + change, enemy.health);
		// The bool conversion is false once the object is destroyed, so ordinary shots must be
		// gone and the two bubbles, whose tags end in "Bubble", must remain.
		Assert.Equal(tag.EndsWith("Bubble"), (bool)shot);
	}

	[Fact]
	public void ARockDoesItsChargedDamageThenTheChargeIsSpentAndTheRockLies()
	{
		Open("zoop");
		enemyHealth enemy = Tagged("enemy")[0].GetComponent<enemyHealth>();
		enemy.health = 100;
		PlayerController.rockMultiplier = 2;
		Thing("playerProjectileRock").transform.position = enemy.transform.position;
		Do("touch enemy playerProjectileRock");
		// At multiplier 2 the rock takes 70 from 100, leaving 30. The multiplier then drops back
		// to 1, and a "rockDrop(Clone)" tagged rockPickup lies on the field.
		Assert.Equal(30, enemy.health);
		Assert.Equal(1, PlayerController.rockMultiplier);
		Assert.Contains(Tagged("rockPickup"), r => r.name == "rockDrop(Clone)");
	}

	[Fact]
	public void TheBossShowsItsHealthAndItsDeathLoadsTheNextFloor()
	{
		// Floor 2 is set before the boss scene opens so that the win can be seen to raise it to 3.
		floorDisplay.CURRENTFLOOR = 2;
		Open("boss");
		Assert.Equal("Station Control Terminal Health 500/500", Text("bossHealth"));
		Thing("playerProjectileDisint").transform.position = GameObject.FindWithTag("Boss").transform.position;
		Do("touch Boss playerProjectileDisint");
		// One disintegrator hit takes 80, matching its row in the damage theory: 500 - 80 = 420.
		Assert.Equal("Station Control Terminal Health 420/500", Text("bossHealth"));
		GameObject.FindWithTag("Boss").GetComponent<enemyHealth>().health = 0;
		Do("wait 0.1");
		Assert.Equal("win", Application.loadedLevelName);
		Assert.Equal(3, floorDisplay.CURRENTFLOOR);
		Assert.Equal(500, ScoreControl.currentScore);
	}
}
