using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the host as a user would, with a fresh saved state, and drives it with the host's commands.
/// </summary>
public static class Play
{
	public static StringWriter output;

	public static void Start(string scene = "SelectLevel", int stage = 1, bool share = false)
	{
		string prefs = Path.Combine(Path.GetTempPath(), "tank-test-prefs.txt");
		File.Delete(prefs);
		output = new StringWriter();
		EngineLoop.output = output;
		Time.timeScale = 1;
		EnemyTankControl.displayItem = false;
		Host.Start(new[] { "--prefs", prefs, "--seed", "1", "--stage", stage.ToString(), "--share", share ? "on" : "off", "--scene", scene });
	}

	/// <summary>The play screen of a level, as the level select opens it.</summary>
	public static void Level(int level)
	{
		Start();
		SelectLevelScreenControl.level = level;
		Host.Load("PlayScreen");
	}

	/// <summary>Plays a level and wins it: with the queue and the field emptied, the game over screen loads.</summary>
	public static void Win(int level)
	{
		SelectLevelScreenControl.level = level;
		Do("load PlayScreen", "run 2");
		EnemyControl.arrayEnemy.Clear();
		EnemyControl.arrayEnemyView.Clear();
		Do("run 2.5");
	}

	public static string Do(params string[] commands)
	{
		string printed = "";
		foreach (string c in commands) printed += Host.Command(c);
		return printed;
	}

	public static GameObject Find(string name) { return Host.Find(name); }

	/// <summary>The level 4 enemy that drops items when hit.</summary>
	public static EnemyTankType1Level4Control Dropper()
	{
		return Find("enemy").GetComponent<EnemyControl>().enemyType1Level4.GetComponent<EnemyTankType1Level4Control>();
	}

	/// <summary>An item prefab, as a level 4 enemy holds it for its drop.</summary>
	public static GameObject Item(string name)
	{
		return (GameObject)typeof(EnemyTankType1Level4Control).GetField(name).GetValue(Dropper());
	}
}
