using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The player's lives and respawn, driving and firing, played on level 1 through the host; then the
/// rules they rest on. Level 1 around the player's start (-0.70, -2.20): bricks at rows 18-19 right
/// above it (y -1.01 and -1.19, x -0.80 and -0.62), stones at the same rows over x -1.51 and -1.33,
/// sand below those stones, and only blank tiles and sand between the start and the left border.
/// </summary>
public class PlayerTests
{
	// The play screen runs at 90 frames a second (FixFps): this runs one frame.
	const string OneFrame = "run 0.0111";

	// ---- lives and respawn ----

	[Fact]
	public void ThePlayerSpawnsShieldedAndRespawnsWhileLivesRemain()
	{
		Play.Level(1);
		Play.Do("run 0.5");
		Assert.NotNull(PlayerChild("tankStart"));
		Assert.Null(PlayerTank());
		Assert.Equal(2, PlayerControl.totalTankPlayer);	// the first spawn spends one of the three

		// After 1 s the marker gives way to the tank, shielded.
		Play.Do("run 0.6");
		Assert.Null(PlayerChild("tankStart"));
		GameObject tank = PlayerTank();
		Assert.Equal("tankLevel1(Clone)", tank.name);
		Near(-0.70f, -2.20f, tank);
		Assert.NotNull(PlayerChild("tankProtected"));

		// The shield lasts 10 s; an enemy bullet before then does nothing.
		Play.Do("run 8.8");
		Assert.NotNull(PlayerChild("tankProtected"));
		ShootAt(tank);
		Play.Do("run 0.1");
		Assert.True(tank != null);
		Play.Do("run 1.2");
		Assert.Null(PlayerChild("tankProtected"));

		// Unshielded, an enemy bullet kills it; the respawn spends a life and brings a new shield.
		ShootAt(tank);
		Play.Do("run 0.1");
		Assert.True(tank == null);
		Assert.NotNull(PlayerChild("tankStart"));
		Assert.Equal(1, PlayerControl.totalTankPlayer);
		Play.Do("run 1");
		tank = PlayerTank();
		Assert.NotNull(tank);
		Assert.NotNull(PlayerChild("tankProtected"));

		// The later shields are switched off rather than waited out: the last life goes on the
		// next spawn, and after that death, with none left, the game ends instead.
		PlayerTankControl.playerModel.PlayerProtected = false;
		ShootAt(tank);
		Play.Do("run 0.1");
		Assert.True(tank == null);
		Assert.Equal(0, PlayerControl.totalTankPlayer);
		Play.Do("run 1");
		tank = PlayerTank();
		Assert.NotNull(tank);
		Assert.False(MapControl.gameOver);

		PlayerTankControl.playerModel.PlayerProtected = false;
		ShootAt(tank);
		Play.Do("run 0.1");
		Assert.True(tank == null);
		Assert.True(MapControl.gameOver);
		Assert.Null(PlayerChild("tankStart"));
		Play.Do("run 1");
		Assert.Null(PlayerTank());
	}

	// ---- driving ----

	[Fact]
	public void TheTankDrivesWhileHeldStopsAtWallsSlowsOnSandAndStaysInTheField()
	{
		Play.Level(1);
		Play.Do("run 1.2");
		GameObject tank = PlayerTank();
		PlayerTankControl control = tank.GetComponent<PlayerTankControl>();

		// Up from the start while held, until the brick at rows 18-19 stops it.
		Play.Do("press btnUp", "run 0.2");
		Assert.InRange(tank.transform.localPosition.y, -2.0f, -1.8f);
		Play.Do("run 1");
		float y = tank.transform.localPosition.y;
		Assert.InRange(y, -1.55f, -1.40f);	// below the bricks' bottom edge, -1.28
		Play.Do("run 0.3");
		Assert.Equal(y, tank.transform.localPosition.y);
		Play.Do("release btnUp");

		// Back down to the bottom, then left: over the sand it crawls at 0.012 a frame.
		Play.Do("press btnDown", "run 1", "release btnDown");
		Assert.InRange(tank.transform.localPosition.y, -2.25f, -2.15f);
		Play.Do("press btnLeft", "run 0.3");
		Assert.Equal(0.012f, control.speedTank);
		float x = tank.transform.localPosition.x;
		Assert.InRange(x, -1.24f, -1.08f);	// its left side is over the sand
		Play.Do(OneFrame);
		Assert.Equal(x - 0.012f, tank.transform.localPosition.x, 4);

		// Released, it stands; turning up snaps it from between columns to the nearest, -1.24.
		Play.Do("release btnLeft", "run 0.2");
		x = tank.transform.localPosition.x;
		Assert.InRange(x, -1.22f, -1.151f);	// nearer -1.24 than -1.06
		Play.Do("run 0.2");
		Assert.Equal(x, tank.transform.localPosition.x);
		Play.Do("press btnUp");
		Assert.Equal(-1.24f, tank.transform.localPosition.x);
		Play.Do("release btnUp");

		// Put past either side of the field, it is pulled back to ±2.17.
		tank.transform.localPosition = new Vector3(2.5f, -0.5f, 0);
		Play.Do(OneFrame);
		Assert.Equal(2.17f, tank.transform.localPosition.x);
		tank.transform.localPosition = new Vector3(-2.5f, -0.5f, 0);
		Play.Do(OneFrame);
		Assert.Equal(-2.17f, tank.transform.localPosition.x);
	}

	// ---- firing ----

	[Fact]
	public void FireBreaksBricksStopsAtTheBorderKillsEnemiesAndCancelsEnemyBullets()
	{
		Play.Level(1);
		Play.Do("run 1.2");
		GameObject tank = PlayerTank();

		// Facing up at the start, a tap on fire (another finger than the pad's) sends a bullet up
		// into the bricks above: it breaks the lower row and is gone.
		Assert.Equal(4, BricksAbove().Count);
		Play.Do("tap btnFire 2");
		GameObject bullet = Clones("bulletPlayer").Single();
		Assert.Equal(0f, bullet.transform.localEulerAngles.z);
		Assert.Equal(1, PlayerTankControl.totalBulletPlayerOnMap);
		Play.Do("run 0.2");
		Assert.False(bullet.activeSelf);
		Assert.Equal(0, PlayerTankControl.totalBulletPlayerOnMap);
		Assert.Equal(2, BricksAbove().Count);
		Assert.All(BricksAbove(), b => Assert.True(b.transform.position.y > -1.1f));

		// Turned left, the next one flies left along the bottom row, over the sand, and stops at
		// the left border (-2.345), a step past it at most.
		Play.Do("tap btnLeft 0", "tap btnFire 2");
		bullet = Clones("bulletPlayer").Single();
		Assert.Equal(90f, tank.transform.localEulerAngles.z);
		Assert.Equal(90f, bullet.transform.localEulerAngles.z);
		Play.Do("run 0.2");
		Assert.False(bullet.activeSelf);
		Assert.InRange(bullet.transform.localPosition.x, -2.345f - 0.5f, -2.2f);
		Assert.Equal(0, PlayerTankControl.totalBulletPlayerOnMap);

		// An enemy level-1 tank on that row is removed by the next one.
		int died = EnemyControl.totalEnemyType1Die;
		GameObject enemy = (GameObject)UnityEngine.Object.Instantiate(Enemies().enemyType1Level1);
		enemy.transform.parent = Play.Find("enemy").transform;
		enemy.transform.localPosition = new Vector3(-1.9f, -2.2f, 0);
		enemy.transform.localScale = new Vector3(0.3f, 0.3f, 1);
		Play.Do(OneFrame);
		Assert.True(enemy != null);
		Play.Do("tap btnFire 2", "run 0.2");
		Assert.True(enemy == null);
		Assert.Equal(died + 1, EnemyControl.totalEnemyType1Die);
		Assert.False(bullet.activeSelf);

		// An enemy bullet coming the other way is cancelled where the two meet, well before it
		// could reach the tank's shield.
		Play.Do("tap btnFire 2");
		GameObject shot = EnemyBullet(tank.transform.parent, new Vector3(-2.1f, -2.2f, 0), 270);
		Play.Do("run 0.2");
		Assert.False(shot.activeSelf);
		Assert.InRange(shot.transform.localPosition.x, -2.0f, -1.1f);
		Assert.False(bullet.activeSelf);
		Assert.InRange(bullet.transform.localPosition.x, -2.2f, -1.1f);	// stopped there too, not at the border
		Assert.Equal(0, PlayerTankControl.totalBulletPlayerOnMap);
		// Each shot's and hit's sound went with it.
		Assert.Equal("", Play.Do("print sound"));
	}

	[Fact]
	public void AShotFromTheLeftEdgeStopsAtTheBorderAndTheGunFiresAgain()
	{
		Play.Level(1);
		Play.Do("run 1.2", "press btnLeft", "run 2", "release btnLeft");
		Near(-2.15f, -2.2f, PlayerTank(), 0.05f);
		Play.Do("tap btnFire 2", "run 0.1");
		Assert.Empty(Clones("bulletPlayer"));
		Assert.Contains(Clones("effect_bullet"), e => e.transform.position.x < -2.3f && Math.Abs(e.transform.position.y + 2.2f) < 0.05f);
		Play.Do("tap btnFire 2");
		Assert.Single(Clones("bulletPlayer"));
	}

	[Fact]
	public void NoMoreBulletsFlyThanTheTankLevelAllows()
	{
		// Fire held while facing left, where a bullet flies longer than the gun's 0.05 s between
		// shots: 1 bullet at level 1, 2 at level 2 (a star) and at level 3 (another star).
		Play.Level(1);
		Play.Do("run 1.2", "tap btnLeft 0");
		Assert.Equal(new[] { 1, 1 }, MostBulletsWhileFiring());

		PickUp(PlayerTank(), "itemStar");
		Play.Do("tap btnLeft 0");
		Assert.Equal(2, PlayerTankControl.playerModel.LevelTank);
		Assert.Equal(new[] { 2, 2 }, MostBulletsWhileFiring());

		PickUp(PlayerTank(), "itemStar");
		Play.Do("tap btnLeft 0");
		Assert.Equal(3, PlayerTankControl.playerModel.LevelTank);
		Assert.Equal(new[] { 2, 2 }, MostBulletsWhileFiring());
	}

	// ---- rules ----

	[Fact]
	public void TurningOntoTheOtherAxisSnapsTheTankToTheNearestGridLine()
	{
		Play.Level(1);
		Play.Do("run 1.2");
		GameObject tank = PlayerTank();
		Play.Do("tap btnLeft 0");	// the first turn after a spawn never snaps

		// Columns -0.88, -0.70 (midway -0.79) and rows -2.00, -1.82 (midway -1.91), -2.20 (midway
		// -2.10 with -2.00): a turn moves the tank onto the nearer line across its new heading.
		tank.transform.localPosition = new Vector3(-0.75f, -1.9f, 0);
		Play.Do("tap btnUp 0");
		Assert.Equal(-0.70f, tank.transform.localPosition.x);
		tank.transform.localPosition = new Vector3(-0.85f, -1.9f, 0);
		Play.Do("tap btnDown 0");
		Assert.Equal(-0.88f, tank.transform.localPosition.x);
		tank.transform.localPosition = new Vector3(-0.85f, -1.95f, 0);
		Play.Do("tap btnRight 0");
		Assert.Equal(-2.00f, tank.transform.localPosition.y);
		tank.transform.localPosition = new Vector3(-0.85f, -2.15f, 0);
		Play.Do("tap btnLeft 0");
		Assert.Equal(-2.20f, tank.transform.localPosition.y);

		// Just outside the outer column or row, a turn leaves the tank where it is.
		tank.transform.localPosition = new Vector3(-2.144f, -1.9f, 0);
		Play.Do("tap btnUp 0");
		Assert.Equal(-2.144f, tank.transform.localPosition.x);
		tank.transform.localPosition = new Vector3(-0.85f, 2.194f, 0);
		Play.Do("tap btnRight 0");
		Assert.Equal(2.194f, tank.transform.localPosition.y);
	}

	[Fact]
	public void StoneStopsALevel1BulletAndBreaksToALevel3One()
	{
		// Driven left onto the sand and turned up, the tank snaps under the stones.
		Play.Level(1);
		Play.Do("run 1.2", "press btnLeft 0", "run 0.5", "release btnLeft 0", "tap btnUp 0");
		GameObject tank = PlayerTank();
		Assert.Equal(-1.42f, tank.transform.localPosition.x);
		Assert.Equal(4, StonesAbove().Count);

		Play.Do("tap btnFire 2", "run 0.2");
		GameObject bullet = Clones("bulletPlayer", false).Single();
		Assert.False(bullet.activeSelf);
		Assert.InRange(bullet.transform.localPosition.y, -1.3f, -0.6f);	// stopped at the stone
		Assert.Equal(4, StonesAbove().Count);

		// A weapon item makes it a level-3 tank, whose bullet breaks the stone.
		PickUp(tank, "itemWeapon");
		tank = PlayerTank();
		Assert.Equal("tankLevel3(Clone)", tank.name);
		Assert.True(PlayerTankControl.playerModel.VerifiDestroyStone);
		Play.Do("tap btnFire 2", "run 0.2");
		Assert.Empty(StonesAbove().Where(s => s.transform.position.y < -1.1f));
		Assert.Equal(0, PlayerTankControl.totalBulletPlayerOnMap);
	}

	[Fact]
	public void RemovingABulletWithNoneOnTheMapLeavesTheCountAtZero()
	{
		Play.Level(1);
		Play.Do("run 1.2", "tap btnFire 2");
		GameObject bullet = Clones("bulletPlayer").Single();
		Assert.Equal(1, PlayerTankControl.totalBulletPlayerOnMap);
		Play.Do("run 0.2");
		Assert.False(bullet.activeSelf);
		Assert.Equal(0, PlayerTankControl.totalBulletPlayerOnMap);

		bullet.GetComponent<BulletPlayerControl>().removeBulletPlayer(bullet);
		Assert.Equal(0, PlayerTankControl.totalBulletPlayerOnMap);
	}

	[Fact]
	public void ShootingTheBrickInFrontEmptiesTheFrontSensorList()
	{
		// Driven up against the bricks, the front sensor holds both bricks it touches.
		Play.Level(1);
		Play.Do("run 1.2", "press btnUp 0", "run 1.2", "release btnUp 0");
		GameObject tank = PlayerTank();
		float y = tank.transform.localPosition.y;
		Assert.Equal(2, ControlCanmovePlayer.listDirection.Count);

		// The bullet breaks them and pops the list empty (a broken brick sends no exit), so the
		// tank can drive on through the gap.
		Play.Do("tap btnFire 2", "run 0.1");
		Assert.Empty(BricksAbove());
		Assert.Empty(ControlCanmovePlayer.listDirection);
		Assert.Equal(y, tank.transform.localPosition.y);
		Play.Do("press btnUp 0", "run 0.5", "release btnUp 0");
		Assert.True(tank.transform.localPosition.y > -1.0f);
	}

	// ---- helpers ----

	/// <summary>The live player tank of any level, or null.</summary>
	static GameObject PlayerTank()
	{
		foreach (GameObject o in EngineLoop.sceneObjects)
			if (o.activeInHierarchy && o.GetComponent<PlayerTankControl>() != null) return o;
		return null;
	}

	/// <summary>An active clone of the prefab placed under the player object (the spawn marker, the shield), or null.</summary>
	static GameObject PlayerChild(string prefab)
	{
		foreach (GameObject o in EngineLoop.sceneObjects)
			if (o.activeInHierarchy && o.name == prefab + "(Clone)" && o.transform.parent != null && o.transform.parent.gameObject.name == "player") return o;
		return null;
	}

	static List<GameObject> Clones(string prefab, bool activeOnly = true)
	{
		return EngineLoop.sceneObjects.Where(o => o.name == prefab + "(Clone)" && (!activeOnly || o.activeInHierarchy)).ToList();
	}

	/// <summary>The level-1 bricks at rows 18-19 right above the start.</summary>
	static List<GameObject> BricksAbove()
	{
		return Clones("constructionBrick").Where(o => Math.Abs(o.transform.position.y + 1.1f) < 0.15f && Math.Abs(o.transform.position.x + 0.71f) < 0.15f).ToList();
	}

	/// <summary>The level-1 stones at rows 18-19 over the sand.</summary>
	static List<GameObject> StonesAbove()
	{
		return Clones("constructionStone").Where(o => Math.Abs(o.transform.position.y + 1.1f) < 0.15f && Math.Abs(o.transform.position.x + 1.42f) < 0.15f).ToList();
	}

	static EnemyControl Enemies() { return Play.Find("enemy").GetComponent<EnemyControl>(); }

	/// <summary>An enemy bullet from an enemy tank's gun, placed and turned (0 up, 90 left, 180 down, 270 right).</summary>
	static GameObject EnemyBullet(Transform parent, Vector3 at, float angle)
	{
		GameObject prefab = Enemies().enemyType1Level1.GetComponent<WeaponControl>().bullet;
		GameObject bullet = (GameObject)UnityEngine.Object.Instantiate(prefab);
		bullet.transform.parent = parent;
		bullet.transform.localPosition = at;
		bullet.transform.localEulerAngles = new Vector3(0, 0, angle);
		return bullet;
	}

	/// <summary>An enemy bullet coming down on the tank; its first step lands it on the tank.</summary>
	static GameObject ShootAt(GameObject tank)
	{
		return EnemyBullet(tank.transform.parent, tank.transform.localPosition + new Vector3(0, 0.35f, 0), 180);
	}

	/// <summary>An item dropped as an enemy tank drops it (at a random spot on the background), then laid on the tank.</summary>
	static void PickUp(GameObject tank, string item)
	{
		GameObject o = (GameObject)UnityEngine.Object.Instantiate(Play.Item(item));
		Play.Do(OneFrame);
		Assert.Equal("background", o.transform.parent.gameObject.name);
		o.transform.position = tank.transform.position;
		Play.Do("run 0.05");
		Assert.True(o == null && tank == null, "the item was not picked up");
	}

	/// <summary>Holds fire for half a second: the most player bullets flying at once, and the most the counter said.</summary>
	static int[] MostBulletsWhileFiring()
	{
		int flying = 0, counted = 0;
		Play.Do("press btnFire 2");
		for (int i = 0; i < 45; i++)
		{
			Play.Do(OneFrame);
			flying = Math.Max(flying, Clones("bulletPlayer").Count);
			counted = Math.Max(counted, PlayerTankControl.totalBulletPlayerOnMap);
		}
		Play.Do("release btnFire 2", "run 0.2");
		return new[] { flying, counted };
	}

	static void Near(float x, float y, GameObject o, float within = 0.01f)
	{
		Vector3 p = o.transform.localPosition;
		Assert.True(Math.Abs(p.x - x) <= within && Math.Abs(p.y - y) <= within, o.name + " at " + p.x + ", " + p.y + ", not " + x + ", " + y);
	}
}
