/*
 * Runs the game from text input. Main hands the command-line options to Start, which sets
 * EngineLoop's screen size, seed, prefs path and log, installs the scene builder and loads the
 * first scene. Main then reads one command per line until end of input or "quit". Command turns
 * each line into an EngineLoop touch, key, click, scene load or timed run. Touch, key and click
 * commands each step one frame so the game reacts before the next line is read. Objects are named
 * as in the scene, and the main camera turns their positions into screen points.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// The start of the game: does the engine's part. It builds the scenes, runs the frames and turns
/// typed commands into touches, keys and clicks; see README.md for the commands.
/// </summary>
public static class Host
{
	public static int Main(string[] args)
	{
		try { Start(args); }
		catch (ArgumentException e)
		{
			Console.Error.WriteLine(e.Message);
			return 2;
		}
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "quit") break;
			// A bad command prints "? message" and the loop goes on; any other exception type ends
			// the program.
			try { Console.Write(Command(line)); }
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("? " + e.Message);
			}
		}
		return 0;
	}

	/// <summary>Applies the options and opens the level select.</summary>
	public static void Start(string[] args)
	{
		string size = "800x480", stage = null, scene = "SelectLevel";
		for (int i = 0; i < args.Length; i++)
			switch (args[i])
			{
			// Each option that takes a value reads the next argument through ++i, so that value is
			// never read as an option.
			case "--size": size = args[++i]; break;
			case "--seed": UnityEngine.Random.seed = int.Parse(args[++i]); break;
			case "--stage": stage = args[++i]; break;
			case "--share": ShareFBScript.connected = args[++i] == "on"; break;
			case "--prefs": EngineLoop.prefsPath = args[++i]; break;
			case "--scene": scene = args[++i]; break;
			case "--log": EngineLoop.log = Console.Error; break;
			default: throw new ArgumentException("unknown option " + args[i]);
			}
		// "1024x768" splits into "1024" and "768"; a size with no 'x' has no second part and
		// throws IndexOutOfRangeException.
		string[] wh = size.Split('x');
		EngineLoop.screenWidth = int.Parse(wh[0]);
		EngineLoop.screenHeight = int.Parse(wh[1]);
		// A new player has the first level open.
		if (stage != null || PlayerPrefs.GetInt("Stage", -1) < 0) PlayerPrefs.SetInt("Stage", stage == null ? 1 : int.Parse(stage));
		EngineLoop.sceneBuilder = Scenes.Build;
		Load(scene);
	}

	public static void Load(string scene)
	{
		EngineLoop.output.WriteLine("scene: " + scene);
		EngineLoop.LoadScene(scene);
		EngineLoop.Frame();
	}

	/// <summary>Runs one command; returns what it prints.</summary>
	public static string Command(string line)
	{
		// A null separator splits on any whitespace, and RemoveEmptyEntries drops the gaps between
		// repeated spaces.
		string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return "";
		int finger = 0;
		switch (w[0])
		{
		case "load":
			Load(w[1]);
			return "";
		case "down":
		case "up":
			if (w.Length > 3) finger = int.Parse(w[3]);
			Touch(w[0] == "down", finger, new Vector2(Number(w[1]), Number(w[2])));
			return "";
		case "press":
		case "release":
			if (w.Length > 2) finger = int.Parse(w[2]);
			Touch(w[0] == "press", finger, ScreenPoint(w[1]));
			return "";
		case "tap":
			// tap uses finger 1 unless one is given, while down, up, press and release use finger
			// 0.
			finger = w.Length > 2 ? int.Parse(w[2]) : 1;
			Vector2 point = ScreenPoint(w[1]);
			Touch(true, finger, point);
			// The press and the lift each get their own frame, so the game sees Began and Ended on
			// separate frames.
			Touch(false, finger, point);
			return "";
		case "key":
			EngineLoop.KeyDown((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
			EngineLoop.Frame();
			return "";
		case "click":
			// Two numbers are raw screen coordinates; a single word is an object name.
			EngineLoop.MouseDown(w.Length > 2 ? new Vector2(Number(w[1]), Number(w[2])) : ScreenPoint(w[1]));
			EngineLoop.Frame();
			return "";
		case "run":
			EngineLoop.Run(Number(w[1]));
			return "";
		case "print":
			return Print(w.Length > 1 ? w[1] : "");
		}
		throw new ArgumentException("unknown command " + w[0]);
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Touch(bool down, int finger, Vector2 point)
	{
		if (down) EngineLoop.TouchBegan(finger, point); else EngineLoop.TouchEnded(finger, point);
		EngineLoop.Frame();
	}

	/// <summary>The first active object of that name (its clones count too), in the scene's order.</summary>
	public static GameObject Find(string name)
	{
		foreach (GameObject o in EngineLoop.sceneObjects)
			if (o.activeInHierarchy && (o.name == name || o.name == name + "(Clone)")) return o;
		throw new ArgumentException("no active object " + name);
	}

	static Vector2 ScreenPoint(string name)
	{
		// The camera's depth value is dropped when the Vector3 becomes a Vector2.
		return Camera.main.WorldToScreenPoint(Find(name).transform.position);
	}

	/// <summary>Each active object whose name holds the filter: name, tag, position, shown or hidden, text.</summary>
	public static string Print(string filter)
	{
		StringBuilder text = new StringBuilder();
		foreach (GameObject o in EngineLoop.sceneObjects)
		{
			// An empty filter matches every active object, because IndexOf("") returns 0.
			if (!o.activeInHierarchy || o.name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) < 0) continue;
			Vector3 p = o.transform.position;
			Renderer r = o.renderer;
			TextMesh t = o.GetComponent<TextMesh>();
			// The invariant culture keeps '.' as the decimal mark, giving lines like: Tank
			// [Player] (1.50, -2.00, 0.00) shown.
			text.AppendFormat(CultureInfo.InvariantCulture, "{0} [{1}] ({2:0.00}, {3:0.00}, {4:0.00}){5}{6}\n", o.name, o.tag, p.x, p.y, p.z,
				r == null ? "" : r.enabled ? " shown" : " hidden", t == null ? "" : " \"" + t.text + "\"");
		}
		return text.ToString();
	}
}
