using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The level select, the level map, the HUD, the promo button and the screen fitting, through the
/// scenes the host builds; then the rules they rest on.
/// </summary>
public class ScreenTests
{
	// A page of the level select is one background panel wide: 800 pixels at 100 pixels a unit.
	const float PageWidth = 8f;

	// The tile prefab a map code places.
	static readonly Dictionary<string, char> TileCodes = new Dictionary<string, char>
	{
		{ "constructionBlack(Clone)", '0' }, { "constructionBrick(Clone)", '1' }, { "constructionGrass(Clone)", '2' },
		{ "constructionWater(Clone)", '3' }, { "constructionSand(Clone)", '4' }, { "constructionStone(Clone)", '5' },
		{ "constructionBlackWall(Clone)", '7' }, { "constructionBrickWall(Clone)", '8' },
	};

	static Vector3 Pos(string name) { return Play.Find(name).transform.position; }

	static IEnumerable<GameObject> Active(string name)
	{
		return EngineLoop.sceneObjects.Where(o => o.activeInHierarchy && o.name == name);
	}

	static string Key(Vector3 v) { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:F3} {1:F3} {2:F3}", v.x, v.y, v.z); }

	static string Text(string name) { return Play.Find(name).GetComponent<TextMesh>().text; }

	static bool Loaded(string scene) { return Play.output.ToString().Contains("scene: " + scene); }

	/// <summary>The map's tiles (not the base), as the map placed them.</summary>
	static List<Transform> Tiles()
	{
		Transform map = Play.Find("map").transform;
		List<Transform> tiles = new List<Transform>();
		for (int i = 0; i < map.childCount; i++)
			if (TileCodes.ContainsKey(map.GetChild(i).gameObject.name)) tiles.Add(map.GetChild(i));
		return tiles;
	}

	/// <summary>The placed tiles read back as rows of codes, top row first, left to right.</summary>
	static string[] PlacedRows()
	{
		return Tiles()
			.GroupBy(t => Math.Round(t.localPosition.y, 2))
			.OrderByDescending(g => g.Key)
			.Select(g => new string(g.OrderBy(t => t.localPosition.x).Select(t => TileCodes[t.gameObject.name]).ToArray()))
			.ToArray();
	}

	/// <summary>A shipped map's rows from the test output's Resources folder, without the base cells (code 9 places no tile).</summary>
	static string[] FileRows(string nameFile)
	{
		return File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Map", nameFile + ".txt"))
			.Where(l => l.Length > 0).Select(l => l.Replace("9", "")).ToArray();
	}

	// ---- Screens ----

	[Fact]
	public void TheLevelSelectPagesAndOpensTheChosenLevel()
	{
		Play.Start(stage: 3);
		SelectLevelScreenControl.level = 1;

		// 72 buttons; levels 1-3 are unlocked (brought forward, their padlocks gone), the rest covered.
		Assert.Equal(72, EngineLoop.sceneObjects.Count(o => o.activeInHierarchy && Regex.IsMatch(o.name, @"^map\d+\(Clone\)$")));
		Assert.Equal(69, Active("clock(Clone)").Count());
		Assert.Equal(-4f, Pos("map3").z);
		Assert.Equal(-2f, Pos("map4").z);
		// Page 2 repeats page 1's grid one page to the right.
		Assert.Equal(Pos("map1").x + PageWidth, Pos("map19").x, 3);

		// next and back move the camera a page.
		Play.Do("tap next");
		Assert.Equal(PageWidth, Pos("Main Camera").x, 3);
		Play.Do("tap back");
		Assert.Equal(0f, Pos("Main Camera").x, 3);

		// A touch presses the button; the release chooses it and opens the play screen.
		Play.Do("press map2");
		Assert.Equal(2f, Pos("map2").z);
		Assert.Equal(-4f, Pos("cl_map2").z);
		Assert.Equal(2, SelectLevelScreenControl.level);
		Assert.False(Loaded("PlayScreen"));
		Play.Do("release map2");
		Assert.True(Loaded("PlayScreen"));
		Assert.Equal(2, SelectLevelScreenControl.level);

		// home and Escape go to the home screen.
		Play.Start();
		Play.Do("tap home");
		Assert.True(Loaded("HomeScreen"));
		Play.Start();
		Play.Do("key escape");
		Assert.True(Loaded("HomeScreen"));
	}

	[Fact]
	public void TheMapPlacesATilePerCodeAndRecordsTheBaseWalls()
	{
		Play.Level(1);

		// One tile per code: 26 by 26 cells less the four base cells.
		Assert.Equal(26 * 26 - 4, Tiles().Count);
		// The base, at its first cell (row 24, column 12) in grid units centred on the map.
		Transform boss = Play.Find("constructionBoss").transform;
		Assert.Equal(Play.Find("map").transform, boss.parent);
		Assert.Equal(-0.5f, boss.localPosition.x, 3);
		Assert.Equal(-11.5f, boss.localPosition.y, 3);
		// Borders hidden.
		foreach (string line in new[] { "lineNgangLeft", "lineNgangRight", "lineNgangTop", "lineNgangBot" })
			Assert.False(Play.Find(line).renderer.enabled, line);
		// Wall positions recorded: the eight code-8 and the twelve code-7 tiles around the base.
		Func<string, string[]> at = name => Tiles().Where(t => t.gameObject.name == name)
			.Select(t => Key(t.localPosition)).OrderBy(s => s).ToArray();
		Assert.Equal(8, MapControl.arrayConstructionWall.Count);
		Assert.Equal(at("constructionBrickWall(Clone)"), MapControl.arrayConstructionWall.Select(Key).OrderBy(s => s).ToArray());
		Assert.Equal(12, MapControl.arrayConstructionWallLevel2.Count);
		Assert.Equal(at("constructionBlackWall(Clone)"), MapControl.arrayConstructionWallLevel2.Select(Key).OrderBy(s => s).ToArray());
	}

	[Fact]
	public void TheHudShowsTheLevelLivesAndEnemiesLeft()
	{
		Play.Level(5);

		Assert.Equal("Level 5", Text("infoLevel"));
		// Three lives, one of them on the field.
		Assert.Equal("X 2", Text("infoPlayerLife"));
		// The 36 queued enemies, each HUD row showing its level's count.
		List<GameObject>[] lists = { InfoLifeEnemyControl.listTankLevel1, InfoLifeEnemyControl.listTankLevel2,
			InfoLifeEnemyControl.listTankLevel3, InfoLifeEnemyControl.listTankLevel4 };
		Assert.Equal(36, lists.Sum(l => l.Count));
		for (int id = 1; id <= 4; id++)
			if (lists[id - 1].Count > 0)
				Assert.Equal(Regex.Replace(lists[id - 1].Count.ToString(), @"^(\d)(\d)$", "$1 $2"), Text("infoLifeEnemy" + id));
		// Enemies left go down as they come out, in the row of the tank that comes.
		int front = EnemyControl.arrayEnemy[0].name[9] - '1', left = lists[front].Count;
		Play.Do("run 1.5");
		Assert.Equal(35, lists.Sum(l => l.Count));
		Assert.Equal(left - 1, lists[front].Count);
		// The panels sit halfway between the map edge (13) and the screen edge of a 26-unit-high frame.
		Assert.Equal(-17.333f, Play.Find("infoLevelBg").transform.localPosition.x, 2);
		Assert.Equal(-17.333f, Play.Find("infoPlayerBg").transform.localPosition.x, 2);
		Assert.Equal(17.333f, Play.Find("infoIconEnemy").transform.localPosition.x, 2);
	}

	[Fact]
	public void ThePromoButtonCallsTheAndroidActivity()
	{
		Play.Start("HomeScreen");
		Play.Do("down 20 20", "up 20 20");
		Assert.DoesNotContain("startBigOne", Play.output.ToString());
		Play.Do("tap bigOne");
		Assert.Contains("android: com.unity3d.player.UnityPlayer.currentActivity.startBigOne()", Play.output.ToString());
	}

	[Fact]
	public void TheScreensFitA1600x960Display()
	{
		string prefs = Path.Combine(Path.GetTempPath(), "tank-test-prefs.txt");
		File.Delete(prefs);
		Play.output = new StringWriter();
		EngineLoop.output = Play.output;
		Time.timeScale = 1;
		EnemyTankControl.displayItem = false;
		Application.targetFrameRate = 30;
		SelectLevelScreenControl.level = 1;
		try
		{
			Host.Start(new[] { "--prefs", prefs, "--seed", "1", "--stage", "1", "--share", "off", "--scene", "PlayScreen", "--size", "1600x960" });

			Assert.Equal(4.8f, Play.Find("Main Camera").GetComponent<Camera>().orthographicSize, 3);
			Vector3 background = Play.Find("background").transform.localScale;
			Assert.Equal(2f, background.x, 3);
			Assert.Equal(960f / 479f, background.y, 3);
			Vector3 center = Play.Find("screenCenter").transform.localScale;
			Assert.Equal(0.475f * 1600 / 388, center.x, 3);
			Assert.Equal(0.49f * 960 / 233, center.y, 3);
			Assert.Equal(new Vector3(5.8f, 5.4f, 1), Play.Find("screenLeft").transform.localScale);
			Assert.Equal(new Vector3(5.8f, 5.4f, 1), Play.Find("screenRight").transform.localScale);
			Assert.Equal(90, Application.targetFrameRate);
			Assert.Equal(16.25f, UtilsCommon.getScaleScreen().x, 3);
			Assert.Equal(36f, UtilsCommon.getSizePerUnit());

			// On the scaled field, a tank lifted to level 4 by the shield item stays where it was.
			EnemyControl.arrayEnemy[0] = Play.Find("enemy").GetComponent<EnemyControl>().enemyType3Level1;
			Play.Do("run 1.1");
			Vector3 was = Play.Find("enemyType3Level1").transform.localPosition;
			EnemyControl.totalEnemyGoToLevel4 = 1;
			EnemyControl.allEnemyGoToLevel4 = true;
			Play.Do("run 0.02");
			Assert.True(Vector3.Distance(was, Play.Find("enemyType3Level4").transform.localPosition) < 0.05f);
		}
		finally
		{
			EngineLoop.screenWidth = 800;
			EngineLoop.screenHeight = 480;
		}
	}

	// ---- Rules ----

	[Fact]
	public void Level13ReadsTheLevel69MapAndEachRowPlacesItsCodes()
	{
		// A known row of level 1 (row 24: blank, sand, the walls and the base's brick wall).
		Play.Level(1);
		string[] level1 = FileRows("level1");
		Assert.Equal("000044000078870000000000", level1[24]);
		string[] placed = PlacedRows();
		Assert.Equal(26, placed.Length);
		Assert.Equal(level1[24], placed[24]);
		Assert.Equal(level1, placed);

		// Level 13 places level 69's map, not its own.
		Assert.NotEqual(FileRows("level13"), FileRows("level69"));
		Play.Level(13);
		Assert.Equal(FileRows("level69"), PlacedRows());
	}

	[Fact]
	public void ReadFileMapGivesTheShippedCrlfMapsAs26RowsOf26()
	{
		for (int level = 1; level <= 72; level++)
		{
			string[][] data = UtilsCommon.readFileMap("level" + level);
			string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Map", "level" + level + ".txt"));
			Assert.Equal(26, data.Length);
			for (int i = 0; i < 26; i++)
			{
				Assert.Equal(26, data[i].Length);
				Assert.Equal(lines[i], string.Concat(data[i]));
			}
		}
	}

	[Fact]
	public void TwoDigitEnemyCountsAreShownWithASpace()
	{
		Play.Level(1);
		// The first enemy comes out a second after the start, so one frame here leaves the lists alone.
		foreach (int count in new[] { 14, 7, 10 })
		{
			InfoLifeEnemyControl.listTankLevel1 = new List<GameObject>(new GameObject[count]);
			EngineLoop.Frame();
			Assert.Equal(count == 14 ? "1 4" : count == 10 ? "1 0" : "7", Text("infoLifeEnemy1"));
		}
	}

	[Fact]
	public void TappingALockedLevelDoesNothing()
	{
		Play.Start(stage: 1);
		SelectLevelScreenControl.level = 1;

		// The padlock covers level 2, so the tap lands on it and not on the button.
		Play.Do("tap map2", "run 0.2");
		Assert.False(Loaded("PlayScreen"));
		Assert.Equal(1, SelectLevelScreenControl.level);
		Assert.Equal(-2f, Pos("map2").z);
		Assert.Equal(2f, Pos("cl_map2").z);

		// The open level still works after it.
		Play.Do("tap map1");
		Assert.True(Loaded("PlayScreen"));
	}

	// Winning level N opens level N + 1, up to 72; a saved Stage already past it stays.
	[Theory]
	[InlineData(1, 1, 2)]
	[InlineData(3, 1, 3)]
	[InlineData(72, 72, 72)]
	public void WinningALevelOpensTheNextOne(int stage, int level, int opened)
	{
		Play.Start(stage: stage);
		Play.Win(level);
		Play.Do("load SelectLevel");
		Assert.True(Loaded("GameOverScreen"));
		Assert.Equal(72 - opened, Active("clock(Clone)").Count());
		Assert.Equal(-4f, Pos("map" + opened).z);
		Play.Do("tap map" + opened);
		Assert.EndsWith("scene: PlayScreen", Play.output.ToString().TrimEnd());
	}
}
