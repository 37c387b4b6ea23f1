using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The enemy side of the play screen: the waves, the enemy tanks of types 1 to 5, their effects.
/// </summary>
public class EnemyTests
{
	public EnemyTests() { EnemyControl.enemyPause = false; EnemyControl.allEnemyDie = false; }

	static GameObject Enemy(int type, int level)
	{
		return (GameObject)typeof(EnemyControl).GetField("enemyType" + type + "Level" + level).GetValue(Play.Find("enemy").GetComponent<EnemyControl>());
	}

	// Into the enemy container, as EnemyControl places a spawned tank.
	static GameObject Put(GameObject prefab, float x, float y)
	{
		GameObject t = (GameObject)Object.Instantiate(prefab);
		t.transform.parent = Play.Find("enemy").transform;
		t.transform.localPosition = new Vector3(x, y, 0);
		t.transform.localScale = new Vector3(0.3f, 0.3f, 1);
		return t;
	}

	// The field counts as full, so after the first queued tank no more come.
	static void Hold() { for (int i = 0; i < 4; i++) EnemyControl.arrayEnemyView.Add(null); }

	static List<GameObject> Active(string name) { return EngineLoop.sceneObjects.Where(o => o.activeInHierarchy && o.name == name + "(Clone)").ToList(); }
	static List<GameObject> Enemies() { return EngineLoop.sceneObjects.Where(o => o.activeInHierarchy && o.tag.StartsWith("Enemylv_")).ToList(); }

	// Runs frame by frame; the enemy bullets that leave in that time.
	static List<KeyValuePair<float, Vector3>> Shots(float seconds)
	{
		var shots = new List<KeyValuePair<float, Vector3>>();
		List<GameObject> seen = Active("bulletEnemy");
		for (float t = 0; t < seconds; t += 1 / 90f)
		{
			Play.Do("run 0.01");
			List<GameObject> now = Active("bulletEnemy");
			foreach (GameObject b in now.Except(seen)) shots.Add(new KeyValuePair<float, Vector3>(Time.time, b.transform.position));
			seen = now;
		}
		return shots;
	}

	static bool Won() { return Play.output.ToString().Contains("scene: GameOverScreen") && GameOverScreenControl.nextLevel; }

	// The player's tank (at x -0.70, facing up) shoots at a tank put in front of it.
	const float gunX = -0.69f, gunY = -1.48f;

	[Fact]
	public void WavesComeFromTheTopFourAtATimeAndClearingThemWins()
	{
		Play.Level(1);
		GameOverScreenControl.nextLevel = false;
		Play.Do("run 0.9");
		Assert.Empty(Enemies());
		// Each marker once, in the order they come: the left, middle and right points, then any.
		var seen = Active("tankStart").Where(m => m.transform.position.y > 2).ToList();
		Play.Do("run 0.2");
		Assert.Equal(-2.13f, Enemies().Single().transform.localPosition.x);
		int most = 0;
		for (int i = 0; i < 60; i++)
		{
			Play.Do("run 0.1");
			seen.AddRange(Active("tankStart").Where(m => m.transform.position.y > 2).Except(seen));
			most = System.Math.Max(most, Enemies().Count);
		}
		string[] points = { "-2.13", "0.01", "2.16" };
		Assert.Equal(points, seen.Take(3).Select(m => m.transform.position.x.ToString("F2")));
		Assert.All(seen, m => Assert.Contains(m.transform.position.x.ToString("F2"), points));
		Assert.Equal(4, most);
		Assert.Equal(32, EnemyControl.arrayEnemy.Count);

		EnemyControl.arrayEnemy.Clear();
		EnemyControl.allEnemyDie = true;
		Play.Do("run 1.5");
		Assert.Empty(Enemies());
		Assert.False(Won());
		Play.Do("run 0.7");
		Assert.True(Won());
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void AnEnemyTankRunsTheGridTakesItemsAndLosesArmourWhenHit(int type)
	{
		Play.Level(1);
		Hold();
		Play.Do("run 1.2");
		GameObject tank = Put(Enemy(type, 1), gunX, gunY);
		Play.Do("run 0.1");
		Assert.Equal(gunX, tank.transform.localPosition.x);
		Assert.True(tank.transform.localPosition.y < gunY);

		GameObject star = (GameObject)Object.Instantiate(Play.Item("itemStar"));
		Play.Do("run 0.05");
		star.transform.position = tank.transform.position;
		Play.Do("run 0.1");
		Assert.Single(Active("enemyType" + type + "Level4"));
		Assert.Empty(Active("itemStar"));

		Play.Do("tap btnFire 2", "run 0.2");
		Assert.Empty(Active("enemyType" + type + "Level4"));
		Assert.Single(Active("enemyType" + type + "Level3"));
		Assert.Single(EngineLoop.sceneObjects, o => o.name.StartsWith("item") && o.name.EndsWith("(Clone)"));
	}

	// Types 1 and 2 hold their run while the clock holds the enemies.
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void ATankThatComesDuringTheClockDrivesOnceItEnds(int type)
	{
		Play.Level(1);
		Hold();
		Play.Do("run 1.2");
		EnemyControl.enemyPause = true;
		GameObject tank = Put(Enemy(type, 1), gunX, gunY);
		Play.Do("run 0.3");
		Assert.Equal(gunY, tank.transform.localPosition.y);
		EnemyControl.enemyPause = false;
		Play.Do("run 0.1");
		Assert.True(tank.transform.localPosition.y < gunY);
	}

	[Fact]
	public void AFreeDrivingTankTurnsBackOnATankFiresAndLosesArmourWhenHit()
	{
		// Level 30's queue, its first type 5 tank of level 3 moved to the front, spawns it.
		Play.Level(30);
		Hold();
		List<GameObject> queue = EnemyControl.arrayEnemy;
		GameObject type5 = queue.First(e => e.name == "enemyType5Level3");
		queue.Remove(type5);
		queue.Insert(0, type5);
		Play.Do("run 1.2");
		GameObject tank = Active("enemyType5Level3").Single();
		tank.transform.localPosition = new Vector3(gunX, -1.5f, 0);
		Assert.Contains(Shots(0.3f), s => s.Value.x == gunX);
		Assert.Equal(180, tank.transform.localEulerAngles.z);
		Assert.InRange(tank.transform.localPosition.y, -1.82f, -1.76f);

		Play.Do("run 0.3");
		Assert.Equal(0, tank.transform.localEulerAngles.z);
		float y = tank.transform.localPosition.y;
		// A turn holds the tank still for 0.2 s before it drives on.
		Play.Do("run 0.4");
		Assert.True(tank.transform.localPosition.y > y + 0.15f);

		Play.Do("tap btnFire 2", "run 0.2");
		Assert.Empty(Active("enemyType5Level3"));
		GameObject life = (GameObject)Object.Instantiate(Play.Item("itemLife"));
		Play.Do("run 0.05");
		life.transform.position = Active("enemyType5Level2").Single().transform.position;
		Play.Do("run 0.1");
		Assert.Single(Active("enemyType5Level3"));
	}

	[Fact]
	public void ASideSensorKeepsTheBlockerThatStaysWhenOthersLeave()
	{
		Play.Level(1);
		Hold();
		EnemyControl.enemyPause = true;
		Play.Do("run 1.2");
		var tank = Put(Enemy(1, 1), -1.05f, 2.2f).GetComponent<EnemyTankType1Level1Control>();
		// Facing down, its right sensor looks left on the screen and its left one right; three
		// tanks on each side, then two of each go.
		GameObject[] beside = new[] { -1.41f, -0.69f }.SelectMany(x => new[] { 2.1f, 2.2f, 2.3f }.Select(y => Put(Enemy(1, 1), x, y))).ToArray();
		Play.Do("run 0.1");
		foreach (GameObject b in beside.Where(b => b.transform.localPosition.y != 2.2f)) b.transform.localPosition = new Vector3(1, -2, 0);
		Play.Do("run 0.1");
		Assert.NotEmpty(tank.listRight);
		Assert.NotEmpty(tank.listLeft);
	}

	[Fact]
	public void EffectsAndPopUpsGoAfterTheirTime()
	{
		Play.Level(1);
		Hold();
		Play.Do("run 1.2");
		Put(Enemy(1, 1), gunX, gunY);
		Play.Do("run 0.05", "tap btnFire 2");
		// The splash of the player's bullet, not those of the enemy's on the left.
		System.Func<int> splash = () => Active("effect_bullet").Count(e => e.transform.position.x > -1);
		for (int i = 0; i < 30 && splash() == 0; i++) Play.Do("run 0.01");
		Assert.Single(Active("effectEnemyDie"));
		Play.Do("run 0.15");
		Assert.Equal(1, splash());
		Play.Do("run 0.1");
		Assert.Equal(0, splash());
		Play.Do("run 0.15");
		Assert.Single(Active("effectEnemyDie"));
		Play.Do("run 0.15");
		Assert.Empty(Active("effectEnemyDie"));

		GameObject item = (GameObject)Object.Instantiate(Play.Item("itemProtected"));
		Play.Do("run 0.05");
		item.transform.position = Play.Find("tankLevel1").transform.position;
		for (int i = 0; i < 30 && Active("plusScore").Count == 0; i++) Play.Do("run 0.01");
		Assert.Single(Active("plusScore"));
		Play.Do("run 3.4");
		Assert.Single(Active("plusScore"));
		Play.Do("run 0.2");
		Assert.Empty(Active("plusScore"));
	}

	// Which prefabs each level range draws: types, levels, and the queue places where a level 4 may
	// stand.
	[Theory]
	[InlineData(20, "123", "134", "5-8 14-18 25-30")]
	[InlineData(21, "12345", "134", "5-8 15-18 27-29")]
	[InlineData(51, "12345", "34", "6-7 11-12 16-17 22-23")]
	public void TheQueueHolds36TanksByTheLevelsRules(int level, string types, string levels, string level4At)
	{
		Play.Start();
		SelectLevelScreenControl.level = level;
		Play.Do("load PlayScreen");
		List<GameObject> queue = EnemyControl.arrayEnemy;
		Assert.Equal(36, queue.Count);
		Assert.All(queue, Assert.NotNull);
		Assert.Equal(types, string.Concat(queue.Select(e => e.name[9]).Distinct().OrderBy(c => c)));
		Assert.Equal(levels, string.Concat(queue.Select(e => e.name[15]).Distinct().OrderBy(c => c)));
		var places = level4At.Split(' ').Select(r => r.Split('-').Select(int.Parse).ToArray());
		for (int i = 0; i < 36; i++)
			if (queue[i].name.EndsWith("4"))
				Assert.Contains(places, p => p[0] <= i && i <= p[1]);
	}

	[Fact]
	public void WithTheQueueEmptyNothingMoreSpawnsAndTheLastKillWins()
	{
		Play.Level(1);
		GameOverScreenControl.nextLevel = false;
		EnemyControl.arrayEnemy.RemoveRange(1, 35);
		EnemyControl.arrayEnemy[0] = Enemy(1, 1);
		Play.Do("run 1.1");
		Assert.Empty(EnemyControl.arrayEnemy);
		GameObject last = Enemies().Single();
		for (int i = 0; i < 20; i++)
		{
			Play.Do("run 0.1");
			Assert.Empty(Active("tankStart"));
			Assert.Single(Enemies());
		}
		Assert.False(Won());

		// Frozen as by the clock item, and moved in front of the player's gun.
		EnemyControl.enemyPause = true;
		Play.Do("run 0.05");
		last.transform.localPosition = new Vector3(gunX, gunY, 0);
		Play.Do("tap btnFire 2", "run 0.2");
		Assert.Empty(Enemies());
		Play.Do("run 2.2");
		Assert.True(Won());
	}

	[Fact]
	public void AnEnemyFiresAgainOnlyAfterFourSeconds()
	{
		Play.Level(1);
		Hold();
		EnemyControl.arrayEnemy[0] = Enemy(1, 1);
		Play.Do("run 1.1");
		var shots = Shots(5.5f);
		Assert.Equal(2, shots.Count);
		Assert.InRange(shots[1].Key - shots[0].Key, 4f, 4.05f);
	}
}
