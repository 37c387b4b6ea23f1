/*
 * Builds one of four scenes entirely in code. Build resets the shared prefab table and adds the
 * camera and the loadSprite object that every scene gets. It then runs the builder for the named
 * scene, which creates live objects with Make, gives them colliders and text with Box and Text,
 * and registers clone templates with Prefab. Only after all building is done does Build call Wire
 * on every scene object and every template. Wire fills empty public fields from the prefab table
 * by name, so it can only find templates that already exist.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Builds the game's four scenes in code, the way the engine's editor would have saved them: the
/// objects that carry the game's scripts, the prefabs those scripts clone, and the fields that join
/// them. Sprites are blank placeholders; positions and scales make the parts meet on the play field.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Templates keyed by object name, which is also the key Wire matches against field names.
	/// Registering a second object under a name replaces the first, so each name is registered once
	/// per scene.
	/// </summary>
	static Dictionary<string, Object> prefabs;
	/// <summary>
	/// Ratio of the real screen to the 800-pixel layout width. A 1600-pixel-wide screen gives 2 and
	/// a 1280-pixel one gives 1.6. The float literal keeps the integer screen width from being
	/// divided as an integer.
	/// </summary>
	static float scaleX { get { return Screen.width / 800f; } }
	static float scaleY { get { return Screen.height / 480f; } }

	public static void Build(string scene)
	{
		// A fresh table on each call, so a later scene never wires its fields to templates left
		// over from an earlier one.
		prefabs = new Dictionary<string, Object>();
		GameObject camera = Make("Main Camera", null, 0, 0, -10, 0, 0, "MainCamera");
		// Half the screen height at 100 pixels per unit, the same rate Blank uses. A 480-pixel
		// screen gives 2.4, so a 480-pixel-high sprite exactly fills the view.
		camera.AddComponent<Camera>().orthographicSize = Screen.height / 200f;
		Make("loadSprite", null, 0, 0).AddComponent<loadSprite>();
		// Each case adds its own objects before any wiring happens. An unknown name throws, but
		// only after the camera and loadSprite objects have already been created.
		switch (scene)
		{
		case "HomeScreen":
			Box(Make("bigOne", null, 0, -1.5f, 0, 200, 60), false).AddComponent<ClickBigOne>();
			break;
		case "SelectLevel":
			BuildSelectLevel(camera.GetComponent<Camera>());
			break;
		case "PlayScreen":
			// Only the play screen gets CameraControl; the other scenes leave the camera with no
			// script on it.
			camera.AddComponent<CameraControl>();
			BuildPlayScreen();
			break;
		case "GameOverScreen":
			BuildGameOverScreen();
			break;
		default:
			throw new ArgumentException("no scene " + scene);
		}
		foreach (GameObject o in EngineLoop.sceneObjects) Wire(o);
		// Templates are wired as well, so the fields on the scripts they carry are filled before
		// anything clones them. The cast relies on every stored value being a GameObject.
		foreach (Object o in prefabs.Values) Wire((GameObject)o);
	}

	static Sprite Blank(string name, int width, int height)
	{
		// The pivot is at the centre and the rate is 100 pixels per unit, so a w by h pixel sprite
		// spans w/100 by h/100 units around the object. The 70-pixel level buttons, for example,
		// are 0.7 units wide.
		return Sprite.Create(new Texture2D(width, height) { name = name }, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f), 100f);
	}

	/// <summary>
	/// The parent is set before scale and position, so both are applied in the parent's space. For
	/// a sensor under a tank, y = 0.55 means 0.55 tank units above the tank's centre. A width of 0
	/// adds no renderer, and a null tag leaves the default tag.
	/// </summary>
	static GameObject Make(string name, Transform parent, float x, float y, float z = 0, int width = 0, int height = 0, string tag = null)
	{
		GameObject o = new GameObject(name);
		if (tag != null) o.tag = tag;
		o.transform.parent = parent;
		o.transform.localScale = Vector3.one;
		o.transform.localPosition = new Vector3(x, y, z);
		if (width > 0) o.AddComponent<SpriteRenderer>().sprite = Blank(name, width, height);
		return o;
	}

	static GameObject Box(GameObject o, bool trigger, float width = 0, float height = 0, float offsetX = 0, float offsetY = 0)
	{
		BoxCollider2D box = o.AddComponent<BoxCollider2D>();
		box.isTrigger = trigger;
		box.size = new Vector2(width, height);
		box.offset = new Vector2(offsetX, offsetY);
		return o;
	}

	static GameObject Text(GameObject o, string text)
	{
		o.AddComponent<MeshRenderer>();
		o.AddComponent<TextMesh>().text = text;
		return o;
	}

	/// <summary>
	/// Returns the same live object so callers can chain AddComponent onto it. The table holds
	/// whatever MakePrefab returned for that object.
	/// </summary>
	static GameObject Prefab(GameObject o)
	{
		prefabs[o.name] = EngineLoop.MakePrefab(o);
		return o;
	}

	// Fills the scripts' empty public fields that name a prefab, and their sounds and sprites, as
	// the editor's inspector would.
	static void Wire(GameObject o)
	{
		foreach (MonoBehaviour c in o.GetComponents<MonoBehaviour>())
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				// References set by hand before wiring are non-null here and are kept. Examples
				// are the camera on the level select and the bullets on the weapons.
				if (f.GetValue(c) != null) continue;
				Object value;
				// AudioSource fields are filled only when a sound template exists, which happens
				// only in the play screen. Every empty Sprite field gets its own fresh 100 by 100
				// blank named after the field. A GameObject field is filled only when a template
				// has exactly its name, such as field map1 and template map1.
				if (f.FieldType == typeof(AudioSource) && prefabs.ContainsKey("sound")) f.SetValue(c, ((GameObject)prefabs["sound"]).GetComponent<AudioSource>());
				else if (f.FieldType == typeof(Sprite)) f.SetValue(c, Blank(f.Name, 100, 100));
				else if (f.FieldType == typeof(GameObject) && prefabs.TryGetValue(f.Name, out value)) f.SetValue(c, value);
			}
	}

	// The level select: 72 level buttons, their pressed copies and padlocks, home, next and back.
	static void BuildSelectLevel(Camera camera)
	{
		// An 800 by 480 pixel backdrop, 8 by 4.8 units at Blank's rate. The level select reads its
		// rendered width as the step between pages.
		Prefab(Make("bg", null, 0, 0, 0, 800, 480));
		for (int i = 1; i <= 72; i++)
		{
			// The template names map1 to map72 and cl_map1 to cl_map72 are built to match the
			// level select's fields of the same names.
			Prefab(Box(Make("map" + i, null, 0, 0, 0, 70, 70), false));
			Prefab(Box(Make("cl_map" + i, null, 0, 0, 0, 70, 70), false));
		}
		Prefab(Box(Make("clock", null, 0, 0, 0, 70, 70), false));
		foreach (string name in new[] { "home", "cl_Home", "next", "cl_next", "back", "cl_back" })
			Prefab(Box(Make(name, null, 0, 0, 0, 50, 50), false));
		// The camera is handed over here, so Wire leaves that field as it is.
		Make("selectLevel", null, 0, 0).AddComponent<SelectLevelScreenControl>().camera = camera;
	}

	// The play screen: map, player, enemies, pause overlay, HUD, the pad and the screen-fitting scripts.
	static void BuildPlayScreen()
	{
		Make("fixFps", null, 0, 0).AddComponent<FixFps>();
		Make("background", null, 0, 0, 30, 800, 480, "background").AddComponent<control_Background>();
		Make("screenCenter", null, 0, 0, 25, 500, 500).AddComponent<ScreenCenterControl>();
		Make("screenLeft", null, -3.2f, 0, 25, 30, 90).AddComponent<ScreenLeftControl>();
		Make("screenRight", null, 3.2f, 0, 25, 30, 90).AddComponent<ScreenRightControl>();
		// Registered under the name sound, which Wire looks up when it fills AudioSource fields.
		Prefab(Make("sound", null, 0, 0)).AddComponent<AudioSource>();

		// Tiles: brick, stone, water and walls stop tanks; blank and sand tiles are crossed.
		Prefab(Box(Make("constructionBlack", null, 0, 0, 0, 25, 25, "construction_blank"), true)).AddComponent<ConstructionControl>();
		Prefab(Box(Make("constructionBlackWall", null, 0, 0, 0, 25, 25, "construction_blank"), true)).AddComponent<ConstructionControl>();
		Prefab(Box(Make("constructionBrick", null, 0, 0, 0, 25, 25, "construction_brick"), false)).AddComponent<ConstructionBrickControl>();
		Prefab(Box(Make("constructionBrickWall", null, 0, 0, 0, 25, 25, "construction_brick_wall"), false)).AddComponent<ConstructionBrickWallControl>();
		// Grass is the only tile with no collider. It sits at z -1, nearer the camera than the
		// other tiles at 0.
		Prefab(Make("constructionGrass", null, 0, 0, -1, 25, 25, "construction_grass")).AddComponent<ConstructionGrassControl>();
		Prefab(Box(Make("constructionSand", null, 0, 0, 0, 25, 25, "construction_sand"), true)).AddComponent<ConstructionSandControl>();
		Prefab(Box(Make("constructionStone", null, 0, 0, 0, 25, 25, "construction_stone"), false)).AddComponent<ConstructionStoneControl>();
		Prefab(Box(Make("constructionStoneWall", null, 0, 0, 0, 25, 25, "construction_stone_wall"), false)).AddComponent<ConstructionStoneWallControl>();
		Prefab(Box(Make("constructionStoneWall2", null, 0, 0, 0, 25, 25, "construction_stone_wall"), false)).AddComponent<ConstructionStoneWall2Control>();
		Prefab(Box(Make("constructionWater", null, 0, 0, 0, 25, 25, "construction_water"), false)).AddComponent<ConstructionWaterControl>();
		Prefab(Box(Make("constructionBoss", null, 0, 0, 0, 50, 50, "construction_boss"), false)).AddComponent<ConstructionBossControl>();
		Prefab(Text(Make("textGameOver", null, 0, 0), "GAME OVER"));

		// Effects, score texts and the spawn marker.
		Prefab(Make("effectEnemyDie", null, 0, 0, -1, 30, 30)).AddComponent<ControlEffectBum>();
		Prefab(Make("effect_bullet", null, 0, 0, -1, 20, 20)).AddComponent<ControlEffectBulletPlayer>();
		Prefab(Text(Make("textScore", null, 0, 0, -1), "0"));
		Prefab(Text(Make("plusScore", null, 0, 0, -1), "+100")).AddComponent<DeletePopUp>();
		Prefab(Make("thanhgach", null, 0, 0, -1, 60, 10));
		Prefab(Box(Make("tankStart", null, 0, 0, 0, 30, 30, "startTank"), false)).AddComponent<ControlTankStart>();
		Prefab(Box(Make("tankProtected", null, 0, 0, -0.5f, 30, 30, "Player"), true));

		// Items, each with its tag for the tanks that pick it up.
		string[,] items = { { "itemProtected", "ItemProtected" }, { "itemBomp", "ItemBomp" }, { "itemBuild", "Item_Build" },
			{ "itemClock", "Item_clock" }, { "itemLife", "Item_live" }, { "itemStar", "Item_start" }, { "itemWeapon", "Item_weapon" } };
		// Runs parallel to the rows of items. Index i pairs the name and tag in row i with script
		// i, so both lists must give the seven items in the same order.
		Type[] itemScripts = { typeof(ItemProtectedControl), typeof(ItemBompControl), typeof(ItemBuildControl), typeof(ItemClockControl),
			typeof(ItemLifeControl), typeof(ItemStarControl), typeof(ItemWeaponControl) };
		for (int i = 0; i < itemScripts.Length; i++)
			Prefab(Box(Make(items[i, 0], null, 0, 0, -0.5f, 30, 30, items[i, 1]), true)).AddComponent(itemScripts[i]);

		// Bullets: triggers with a body, moved by their scripts each fixed step.
		GameObject bulletPlayer = Prefab(Box(Make("bulletPlayer", null, 0, 0, 0, 8, 8, "bulletPlayer"), true));
		bulletPlayer.AddComponent<Rigidbody2D>();
		bulletPlayer.AddComponent<BulletPlayerControl>();
		GameObject bulletEnemy = Prefab(Box(Make("bulletEnemy", null, 0, 0, 0, 8, 8, "bulletEnemy"), true));
		bulletEnemy.AddComponent<Rigidbody2D>();
		bulletEnemy.AddComponent<BulletEnemyControl>();

		// Player tanks, each with its gun and its front sensor.
		Type[] playerScripts = { typeof(PlayerTankLevel1Control), typeof(PlayerTankLevel2Control), typeof(PlayerTankLevel3Control) };
		for (int i = 0; i < 3; i++)
		{
			// Named tankLevel1 to tankLevel3 and 90 pixels wide, which is 0.9 units. The front
			// sensor below sits at y 0.55, just past the tank's half-height of 0.45.
			GameObject tank = Box(Make("tankLevel" + (i + 1), null, 0, 0, 0, 90, 90, "Player"), false);
			tank.AddComponent<Rigidbody2D>();
			tank.AddComponent(playerScripts[i]);
			// Set directly, so Wire keeps it. Every player tank fires the same bulletPlayer
			// template.
			tank.AddComponent<WeaponControlPlayer>().bullet = bulletPlayer;
			Box(Make("sensor", tank.transform, 0, 0.55f), true, 0.8f, 0.2f).AddComponent<ControlCanmovePlayer>();
			Prefab(tank);
		}

		// Enemy tanks: types 1 to 4 drive the grid with four sensors; type 5 drives freely.
		for (int type = 1; type <= 5; type++)
			for (int level = 1; level <= 4; level++)
			{
				// Type 2 level 3 becomes enemyType2Level3 with tag Enemylv_3. All type 5 tanks
				// share the tag Enemylv_5 whatever their level.
				GameObject tank = Box(Make("enemyType" + type + "Level" + level, null, 0, 0, 0, 100, 100, "Enemylv_" + (type == 5 ? 5 : level)), false);
				tank.AddComponent<Rigidbody2D>();
				// The script type is looked up by name in the assembly that holds MapControl, for
				// example EnemyTankType2Level3Control.
				tank.AddComponent(typeof(MapControl).Assembly.GetType("EnemyTankType" + type + "Level" + level + "Control"));
				tank.AddComponent<WeaponControl>().bullet = bulletEnemy;
				if (type < 5)
				{
					Sensor<IdentifyConstruction>(tank, 0, 0.6f, 0.8f, 0.2f, type, level);
					Sensor<IdentifyLeft>(tank, -0.6f, 0, 0.2f, 0.8f, type, level);
					Sensor<IdentifyRight>(tank, 0.6f, 0, 0.2f, 0.8f, type, level);
					Sensor<IdentifyBot>(tank, 0, -0.6f, 0.8f, 0.2f, type, level);
				}
				Prefab(tank);
			}

		// The map sits in a frame where a tile steps one unit, scaled onto the player's grid.
		GameObject mapFrame = Make("mapFrame", null, 0.0626f * scaleX, -0.0615f * scaleY);
		mapFrame.transform.localScale = new Vector3(0.17748f * scaleX, 0.1812f * scaleY, 1);
		MapControl map = Make("map", mapFrame.transform, 0, 0).AddComponent<MapControl>();
		GameObject borders = Make("borders", null, 0, 0);
		borders.transform.localScale = new Vector3(scaleX, scaleY, 1);
		// The colliders are 50 px thick, more than a bullet's step, and grow outward from the inner
		// face of the 5 px line, where tanks stop.
		map.lineNgangLeft = Box(Make("lineNgangLeft", borders.transform, -2.345f, 0, 0, 5, 500, "border"), false, 0.5f, 5, -0.225f, 0);
		// Worked through: a 0.5-unit-wide collider offset by 0.225 spans 0.225 ± 0.25, that is
		// -0.025 to 0.475 from the line's centre. Its inner edge therefore matches the inner edge
		// of the 5-pixel line, which is 0.05 units wide.
		map.lineNgangRight = Box(Make("lineNgangRight", borders.transform, 2.365f, 0, 0, 5, 500, "border"), false, 0.5f, 5, 0.225f, 0);
		map.lineNgangTop = Box(Make("lineNgangTop", borders.transform, 0, 2.395f, 0, 500, 5, "border"), false, 5, 0.5f, 0, 0.225f);
		map.lineNgangBot = Box(Make("lineNgangBot", borders.transform, 0, -2.42f, 0, 500, 5, "border"), false, 5, 0.5f, 0, -0.225f);

		Make("player", null, 0, 0, 0, 0, 0, "Player").AddComponent<PlayerControl>();
		Make("enemy", null, 0, 0, 0, 0, 0, "ContainEnemy").AddComponent<EnemyControl>();

		// The pause overlay.
		Prefab(Make("bg", null, 0, 0, 0, 800, 480));
		foreach (string name in new[] { "btnResume", "btnNewGame", "btnHome" })
			Prefab(Box(Make(name, null, 0, 0, 0, 100, 30), false));
		Make("pause", null, 0, 0).AddComponent<PauseScreenControl>();

		// The HUD, in a frame 26 units high.
		GameObject hud = Make("hud", null, 0, 0, -2);
		// On a 480-pixel screen this is 480/2600 ≈ 0.185. Twenty-six HUD units times that gives
		// 4.8, the full view height set by the camera size above.
		hud.transform.localScale = new Vector3(Screen.height / 2600f, Screen.height / 2600f, 1);
		Make("infoLevelBg", hud.transform, 0, 0, 0, 120, 60).AddComponent<InfoLevelBgControl>();
		Text(Make("infoLevel", hud.transform, -17.4f, 10, -1), "").AddComponent<InfoLevelControl>();
		Make("infoPlayerBg", hud.transform, 0, 0, 0, 120, 60).AddComponent<InfoPlayerBgControl>();
		Make("infoPlayerIcon", hud.transform, 0, 0, 0, 50, 50).AddComponent<InfoPlayerIconControl>();
		Text(Make("infoPlayerLife", hud.transform, -16.5f, 6, -1), "").AddComponent<InfoPlayerLifeControl>();
		Make("infoIconEnemy", hud.transform, 0, 0, 0, 50, 50).AddComponent<InfoIconEnemyControl>();
		// Rows sit at y = 4 - 2.5 × level, which gives 1.5, -1, -3.5 and -6 HUD units for levels 1
		// to 4. Each text gets its level as its id.
		for (int level = 1; level <= 4; level++)
			Text(Make("infoLifeEnemy" + level, hud.transform, 17.4f, 4 - 2.5f * level, -1), "0").AddComponent<InfoLifeEnemyControl>().id = level;

		// The pad, at the screen's sides.
		GameObject pad = Make("pad", null, 0, 0, -0.5f);
		// Scaled like the borders, so the button positions below are in units of the 800 by 480
		// layout.
		pad.transform.localScale = new Vector3(scaleX, scaleY, 1);
		BtnControl btn = pad.AddComponent<BtnControl>();
		btn.btnUp = Box(Make("btnUp", pad.transform, -3.3f, -0.8f, 0, 40, 40), false);
		btn.btnDown = Box(Make("btnDown", pad.transform, -3.3f, -1.8f, 0, 40, 40), false);
		btn.btnLeft = Box(Make("btnLeft", pad.transform, -3.8f, -1.3f, 0, 40, 40), false);
		btn.btnRight = Box(Make("btnRight", pad.transform, -2.8f, -1.3f, 0, 40, 40), false);
		btn.btnFire = Box(Make("btnFire", pad.transform, 3.3f, -1.3f, 0, 60, 60), false);
		btn.btnPause = Box(Make("btnPause", pad.transform, 3.5f, 2f, 0, 40, 40), false);
	}

	static void Sensor<T>(GameObject tank, float x, float y, float width, float height, int type, int level) where T : IdentifyConstruction
	{
		GameObject sensor = Box(Make(typeof(T).Name, tank.transform, x, y, 0, 0, 0, "identifyConstruction"), true, width, height);
		// Ids run from 1 to 16 over types 1 to 4. Type 3 level 2 gives (3 - 1) × 4 + 2 = 10. All
		// four sensors of one tank share that id.
		sensor.AddComponent<T>().id = (type - 1) * 4 + level;
	}

	// The game over screen: the rank panel with its share button.
	static void BuildGameOverScreen()
	{
		Make("gameOver", null, 0, 0).AddComponent<GameOverScreenControl>();
		GameObject panel = Make("reward", null, 0, 0, -1, 400, 300);
		panel.AddComponent<ShareFBScript>();
		ControlReward reward = panel.AddComponent<ControlReward>();
		reward.capDo = Make("capDo", panel.transform, 0, 0.7f, -0.1f, 100, 100);
		reward.text = Text(Make("text", panel.transform, 0, 0, -0.1f), "");
		reward.cancel = Box(Make("cancel", panel.transform, 1.2f, -1, -0.1f, 60, 40), false);
		reward.btnShare = Box(Make("btnShare", panel.transform, -1.2f, -1, -0.1f, 100, 40), false);
		reward.Thoat = Make("Thoat", panel.transform, 1.8f, 1.3f, -0.1f, 40, 40);
		// Read back from the panel, so the reward script refers to the same component added a few
		// lines above.
		reward.shareFBScript = panel.GetComponent<ShareFBScript>();
	}
}
