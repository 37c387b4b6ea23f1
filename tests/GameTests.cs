/*
 * Drives level 1 through the Play host's text commands and checks the game by printed object
 * lists, scene lines in Play.output and the game's static flags. Those flags live on classes and
 * outlast a test, so each play test first calls Field to reset them and load the level. PickUp
 * spawns an item as a drop would, waits for it to land and then moves it onto a tank. Lines counts
 * how many printed lines match a filter.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Items, base walls, game over, pause and the rank reward, played on level 1's field.
/// </summary>
public class GameTests
{
	// Level 1 with the player's tank on the field, after clearing what earlier games left in statics.
	static void Field()
	{
		// Without this reset, a freeze, a kill-all order or a stone wall left by an earlier test
		// would carry into this level.
		EnemyControl.enemyPause = EnemyControl.allEnemyDie = EnemyControl.allEnemyGoToLevel4 = false;
		MapControl.wallStone = MapControl.wallStoneShow = MapControl.wallStone2 = MapControl.wallStone2Show = false;
		PlayerControl.playerPause = ConstCommon.stopByClock = false;
		WeaponControl.canFire = true;
		Play.Level(1);
		// The extra time lets the level place its tanks; the shield case below counts on the
		// player's tank having arrived 1 s in.
		Play.Do("run 2.5");
	}

	// The item drops as an enemy's does; once it has landed it is moved onto the tank.
	static void PickUp(GameObject prefab, string tank)
	{
		// Set as it is while an item is on show; each pick-up test then checks that taking the
		// item clears it.
		EnemyTankControl.displayItem = true;
		GameObject item = (GameObject)Object.Instantiate(prefab);
		// 0.02 s lets the item land under the background before it is moved, so the move puts it
		// on the tank and not its spawn spot.
		Play.Do("run 0.02");
		item.transform.position = Play.Find(tank).transform.position;
		Play.Do("run 0.1");
	}

	static int Lines(string filter)
	{
		// RemoveEmptyEntries makes an empty print count as 0, not 1.
		return Play.Do("print " + filter).Split('\n', StringSplitOptions.RemoveEmptyEntries).Length;
	}

	[Fact]
	public void AnItemLandsOnTheMapBlinksAndVanishesAfterThirtySeconds()
	{
		Field();
		GameObject prefab = Play.Item("itemStar");
		EnemyTankControl dropper = Play.Dropper();
		// Removing the enemy spawner keeps enemies from driving over the item or the walls.
		Object.Destroy(Play.Find("enemy"));
		EnemyTankControl.displayItem = true;
		GameObject item = (GameObject)Object.Instantiate(prefab);
		// Drops drawn while it is shown make nothing, so no Build among them turns later drops to Life.
		for (int i = 0; i < 50; i++) dropper.randomItem(prefab, prefab, prefab, prefab, prefab, prefab, prefab);
		Assert.False(ConstCommon.eatBuild);
		Play.Do("run 0.02");
		Assert.Equal("background", item.transform.parent.name);
		Vector3 spot = item.transform.localPosition;
		// A landing spot must fall inside this local box on the background and stay flat on z.
		Assert.True(spot.x >= -1.5f && spot.x <= 2 && spot.y >= -1 && spot.y <= 2 && spot.z == 0, spot.ToString());
		// At 0.77 s after spawning the item is in a hidden phase of its blink, and it is shown
		// again at 1.27 s.
		Play.Do("run 0.75");
		Assert.False(item.renderer.enabled);
		// Its sound went after 0.1 s.
		Assert.Equal("", Play.Do("print sound"));
		Play.Do("run 0.5");
		Assert.True(item.renderer.enabled);
		// After 29.52 s it is still on the map; at 31.52 s it has gone and displayItem is cleared.
		Play.Do("run 28.25");
		Assert.NotEqual("", Play.Do("print itemStar"));
		Play.Do("run 2");
		Assert.Equal("", Play.Do("print itemStar"));
		Assert.False(EnemyTankControl.displayItem);
	}

	[Fact]
	public void StoneWallsGuardTheBaseAndThenBricksComeBack()
	{
		Field();
		Object.Destroy(Play.Find("enemy"));
		string bricks = Play.Do("print constructionBrickWall");
		MapControl.wallStone = true;
		Play.Do("run 0.1");
		Assert.Equal("", Play.Do("print constructionBrickWall"));
		// Each brick becomes a stone wall in the same place and order, so the brick listing with
		// names swapped must match exactly.
		Assert.Equal(bricks.Replace("BrickWall(Clone) [construction_brick_wall]", "StoneWall(Clone) [construction_stone_wall]"), Play.Do("print constructionStoneWall("));
		MapControl.wallStone2 = true;
		Play.Do("run 0.1");
		string blanks = Play.Do("print constructionBlackWall");
		// The second stone layer takes the places of the blank walls.
		Assert.Equal(blanks.Replace("BlackWall(Clone) [construction_blank]", "StoneWall2(Clone) [construction_stone_wall]"), Play.Do("print constructionStoneWall2"));
		// About 30 s after it appears the second layer goes, while the 8 stone walls stay; after
		// another 30 s they revert to the original bricks.
		Play.Do("run 30.5");
		Assert.Equal("", Play.Do("print constructionStoneWall2"));
		Assert.Equal(8, Lines("constructionStoneWall("));
		Play.Do("run 30");
		Assert.Equal("", Play.Do("print constructionStoneWall"));
		Assert.Equal(bricks, Play.Do("print constructionBrickWall"));
	}

	[Fact]
	public void AnEnemyBulletOnTheBaseEndsTheGame()
	{
		// Preset to true so the final check proves that losing cleared it.
		GameOverScreenControl.nextLevel = true;
		Field();
		GameObject bullet = Play.Find("enemy").GetComponent<EnemyControl>().enemyType1Level1.GetComponent<WeaponControl>().bullet;
		bullet = (GameObject)Object.Instantiate(bullet);
		// Placed 0.35 above the base and turned 180° so that it flies down into it.
		bullet.transform.position = Play.Find("constructionBoss").transform.position + new Vector3(0, 0.35f, 0);
		bullet.transform.localEulerAngles = new Vector3(0, 0, 180);
		Play.Do("run 0.05");
		Assert.True(MapControl.gameOver);
		Assert.Equal("", Play.Do("print constructionBoss"));
		float tank = Play.Find("tankLevel1").transform.position.y, text = Play.Find("textGameOver").transform.position.y;
		// During game over input is locked: the tank does not move while the game-over text rises.
		Play.Do("press btnUp", "run 0.5");
		Assert.False(BtnControl.verificationControl);
		Play.Do("release btnUp");
		Assert.Equal(tank, Play.Find("tankLevel1").transform.position.y);
		Assert.True(Play.Find("textGameOver").transform.position.y > text + 0.3f);
		// 2.75 s after the hit the scene has not changed; by 3.15 s GameOverScreen is loaded.
		Play.Do("run 2.2");
		Assert.DoesNotContain("GameOverScreen", Play.output.ToString());
		Play.Do("run 0.4");
		Assert.EndsWith("scene: GameOverScreen", Play.output.ToString().TrimEnd());
		Assert.False(GameOverScreenControl.nextLevel);
	}

	[Fact]
	public void PauseFreezesTheGameUntilResumedAndLeadsToANewGameOrHome()
	{
		Field();
		Play.Do("tap btnPause");
		// Time.timeScale 0 is what holds the enemy still for the next second.
		Assert.Equal(0, Time.timeScale);
		Assert.EndsWith("shown", Play.Do("print bg(Clone)").TrimEnd());
		foreach (string button in new[] { "btnResume", "btnNewGame", "btnHome" }) Play.Find(button);
		Vector3 enemy = Play.Find("enemyType2Level1").transform.position;
		Play.Do("run 1");
		Assert.Equal(enemy, Play.Find("enemyType2Level1").transform.position);
		Play.Do("tap btnResume", "run 1");
		Assert.Equal(1, Time.timeScale);
		Assert.EndsWith("hidden", Play.Do("print bg(Clone)").TrimEnd());
		Assert.Equal("", Play.Do("print btnResume"));
		Assert.NotEqual(enemy, Play.Find("enemyType2Level1").transform.position);
		Play.Do("tap btnPause", "tap btnNewGame", "run 0.1");
		// The pause menu's New Game reloads PlayScreen, so the last two scene lines are the
		// earlier load and the reload.
		Assert.EndsWith("scene: PlayScreen\nscene: PlayScreen", Play.output.ToString().TrimEnd());
		Play.Do("run 2", "tap btnPause", "tap btnHome", "run 0.1");
		Assert.EndsWith("scene: PlayScreen\nscene: HomeScreen", Play.output.ToString().TrimEnd());
	}

	[Fact]
	public void WinningLevelFiveAwardsARankToShare()
	{
		GameOverScreenControl.nextLevel = false;
		// Started with sharing on; the offline theory below expects no share line.
		Play.Start(share: true);
		Play.Win(5);
		Assert.EndsWith("scene: GameOverScreen", Play.output.ToString().TrimEnd());
		Assert.Contains("\"Congratulation! Now you are Lieutenant second class\"", Play.Do("print text"));
		Play.Do("click btnShare");
		// The shared text is exactly the rank message shown on screen.
		Assert.Contains("share: Congratulation! Now you are Lieutenant second class | http://203.0.113.10:2014/game/tank_level/1.png", Play.output.ToString());
		Play.Do("click cancel");
		Assert.Equal("", Play.Do("print reward"));
	}

	[Theory]
	[InlineData("itemProtected")]
	[InlineData("itemBomp")]
	[InlineData("itemClock")]
	[InlineData("itemBuild")]
	[InlineData("itemStar")]
	[InlineData("itemLife", 2)]
	[InlineData("itemLife", 9)]
	[InlineData("itemWeapon")]
	public void ThePlayersPickUpTakesEffect(string item, int lives = 2)
	{
		Field();
		// Lives are set before the pick-up; with 2 a Life item gives 3, with 9 it stays at 9.
		PlayerControl.totalTankPlayer = lives;
		PickUp(Play.Item(item), "tankLevel1");
		Assert.Equal("", Play.Do("print " + item));
		Assert.False(EnemyTankControl.displayItem);
		switch (item)
		{
		case "itemProtected":
			// The tank came 1 s into the level with a 10 s shield; the new one lasts 10 s from now.
			Play.Do("run 9");
			Assert.NotEqual("", Play.Do("print tankProtected"));
			break;
		case "itemBomp":
			Assert.Equal("", Play.Do("print enemyType"));
			break;
		case "itemClock":
			Vector3 enemy = Play.Find("enemyType2Level1").transform.position;
			// The enemy stays put 2 s into the freeze and moves again by 10.5 s.
			Play.Do("run 2");
			Assert.Equal(enemy, Play.Find("enemyType2Level1").transform.position);
			Play.Do("run 8.5");
			Assert.NotEqual(enemy, Play.Find("enemyType2Level1").transform.position);
			break;
		case "itemBuild":
			Assert.Equal(8, Lines("constructionStoneWall("));
			// The next level starts with its bricks, and its first pick-up builds the stone wall again.
			Play.Do("load PlayScreen", "run 2.5");
			Assert.Equal(0, Lines("constructionStoneWall("));
			PickUp(Play.Item(item), "tankLevel1");
			Assert.Equal(8, Lines("constructionStoneWall("));
			break;
		case "itemStar":
			Assert.Equal("", Play.Do("print tankLevel1"));
			Play.Find("tankLevel2");
			// The new tank keeps the points the pick-up earned.
			Assert.Equal(100, PlayerTankControl.totalScore);
			break;
		case "itemLife":
			Assert.Equal(Math.Min(lives + 1, 9), PlayerControl.totalTankPlayer);
			break;
		case "itemWeapon":
			Assert.Equal("", Play.Do("print tankLevel1"));
			Play.Find("tankLevel3");
			break;
		}
	}

	[Theory]
	[InlineData("itemProtected")]
	[InlineData("itemBomp")]
	[InlineData("itemClock")]
	[InlineData("itemBuild")]
	[InlineData("itemBuild", true)]
	[InlineData("itemWeapon")]
	public void AnEnemysPickUpTakesEffect(string item, bool stoneWalls = false)
	{
		Field();
		// The true case starts with stone walls, so an enemy's Build must remove stone walls too.
		MapControl.wallStone = stoneWalls;
		Play.Do("run 0.1");
		PickUp(Play.Item(item), "enemyType3Level1");
		Assert.Equal("", Play.Do("print " + item));
		Assert.False(EnemyTankControl.displayItem);
		switch (item)
		{
		case "itemProtected":
			// Every enemy on the field, two of them, becomes a level 4 tank.
			Assert.Equal(Lines("enemyType"), Lines("Level4(Clone) [Enemylv_4]"));
			Assert.Equal(2, Lines("enemyType"));
			break;
		case "itemBomp":
			Assert.Equal("", Play.Do("print tankLevel"));
			// The enemy's bomb removes the player's tank and leaves 1 life.
			Assert.Equal(1, PlayerControl.totalTankPlayer);
			break;
		case "itemClock":
			Vector3 tank = Play.Find("tankLevel1").transform.position;
			Play.Do("press btnUp", "run 0.5", "release btnUp");
			Assert.Equal(tank, Play.Find("tankLevel1").transform.position);
			break;
		case "itemWeapon":
			// A type 4 tank of level 4 in its place, at the size a tank comes in.
			Assert.Equal(new Vector3(0.3f, 0.3f, 1), Play.Find("enemyType4Level4").transform.localScale);
			break;
		case "itemBuild":
			Play.Do("run 0.1");
			// The enemy's Build strips the base of both brick and stone walls.
			Assert.Equal("", Play.Do("print constructionBrickWall") + Play.Do("print constructionStoneWall"));
			break;
		}
	}

	[Fact]
	public void AThirdBuildItemOnlyScores()
	{
		Field();
		GameObject build = Play.Item("itemBuild");
		Object.Destroy(Play.Find("enemy"));
		PickUp(build, "tankLevel1");
		PickUp(build, "tankLevel1");
		// Two pick-ups raise both stone layers; a third adds only its 100 points, 300 in all, and
		// leaves the walls as they were.
		Assert.True(MapControl.wallStone2Show);
		string walls = Play.Do("print constructionStoneWall");
		PickUp(build, "tankLevel1");
		Assert.Equal("", Play.Do("print itemBuild"));
		Assert.Equal(300, PlayerTankControl.totalScore);
		Assert.Equal(walls, Play.Do("print constructionStoneWall"));
		// Each pick-up's marker blinks and goes.
		Play.Do("run 31");
		// After 31 s no thanhgach object is left.
		Assert.Equal("", Play.Do("print thanhgach"));
	}

	[Theory]
	[InlineData(10, "Congratulation! Now you are Lieutenant")]
	[InlineData(50, "Congratulation! Now you are  General")]
	[InlineData(60, "Congratulation! Now you are Grand General")]
	[InlineData(7, null)]
	public void TheRankFollowsTheLevelWonAndIsNotSharedOffline(int level, string rank)
	{
		// Starts straight on GameOverScreen after a won level; level 7 earns no rank, so no reward
		// is shown.
		GameOverScreenControl.nextLevel = true;
		SelectLevelScreenControl.level = level;
		Play.Start("GameOverScreen");
		if (rank == null)
		{
			Assert.Equal("", Play.Do("print reward"));
			return;
		}
		Assert.Contains("\"" + rank + "\"", Play.Do("print text"));
		Play.Do("click btnShare");
		// Without share enabled at start, clicking Share writes nothing.
		Assert.DoesNotContain("share:", Play.output.ToString());
	}
}
