// Stand-in for the game engine's player loop (UnityEngine). This class is the one entry the engine
// itself does not have: the host program builds scenes through it, feeds input and steps frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		internal static bool loading;
		internal static string pendingScene;
		static double fixedTime;

		/// <summary>Builds the named scene's objects; set by the host.</summary>
		public static Action<string> sceneBuilder;
		/// <summary>What the game shows outside the scene: scene changes, vibrations, shares, phone calls.</summary>
		public static TextWriter output = Console.Out;
		/// <summary>Debug.Log's lines; script errors always go to standard error.</summary>
		public static TextWriter log = TextWriter.Null;
		/// <summary>Runs once a frame after the scripts' Update (the tweening library's clock).</summary>
		public static event Action updated;
		public static int screenWidth = 800, screenHeight = 480;
		public static int frameCount;
		public static string prefsPath = "playerprefs.txt";

		public static IEnumerable<GameObject> sceneObjects { get { return objects.ToArray(); } }
		public static string sceneName { get; private set; }

		internal static void Say(string line) { output.WriteLine(line); }

		/// <summary>Clears the scene and builds the named one, waking its objects as a scene load does.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject o in objects.ToArray())
				if (o.transform.parent == null) DestroyNow(o);
			objects.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			Physics2D.contacts.Clear();
			sceneName = name;
			loading = true;
			try { sceneBuilder(name); }
			finally { loading = false; }
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy) foreach (MonoBehaviour b in Behaviours(o)) Wake(b);
		}

		/// <summary>Takes a built object out of the scene, to be cloned with Instantiate like a prefab.</summary>
		public static GameObject MakePrefab(GameObject o)
		{
			o.isPrefab = true;
			objects.Remove(o);
			foreach (Transform child in o.transform.children) MakePrefab(child.gameObject);
			return o;
		}

		/// <summary>One frame: Start, fixed steps with their contacts, Update, tweens, coroutines, destroys.</summary>
		public static void Frame()
		{
			// Each frame moves time on by a fixed step times timeScale, unlike Unity, which
			// measures the real time between frames; at the default 60 frames a second and
			// timeScale 1, deltaTime is 1/60 on every frame.
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			frameCount++;
			ForEachBehaviour(b => { if (!b.started) { b.started = true; Call(b, "Start"); } });
			while (fixedTime + Time.fixedDeltaTime <= Time.time)
			{
				fixedTime += Time.fixedDeltaTime;
				ForEachBehaviour(b => { if (b.started) Call(b, "FixedUpdate"); });
				Physics2D.Step();
			}
			ForEachBehaviour(b => { if (b.started) Call(b, "Update"); });
			if (updated != null) updated();
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && c.resumeFrame <= frameCount && Time.time >= c.resumeAt) Advance(c);
			coroutines.RemoveAll(c => c.done);
			foreach (KeyValuePair<Object, double> d in destroyQueue.ToArray())
				if (d.Value <= Time.time)
				{
					destroyQueue.Remove(d);
					DestroyNow(d.Key);
				}
			Input.EndFrame();
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				Say("scene: " + name);
				LoadScene(name);
			}
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - frameTime / 2; t += frameTime) Frame();
		}

		// A frame lasts as long as the game's frame rate asks, 60 a second by default.
		static float frameTime { get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60); } }

		static void ForEachBehaviour(Action<MonoBehaviour> action)
		{
			foreach (GameObject o in objects.ToArray())
				for (int i = 0; i < o.components.Count; i++)
				{
					MonoBehaviour b = o.components[i] as MonoBehaviour;
					if (b != null && b.enabled && b.awoken && !b.destroyed && o.activeInHierarchy) action(b);
				}
		}

		internal static List<MonoBehaviour> Behaviours(GameObject o)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (Component c in o.components)
				if (c is MonoBehaviour && !c.destroyed) list.Add((MonoBehaviour)c);
			return list;
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			if (b.enabled && !b.destroyed && b.go.activeInHierarchy) Call(b, "OnEnable");
		}

		internal static void Activate(GameObject o)
		{
			if (loading) return;
			foreach (GameObject g in Tree(o))
				if (g.activeInHierarchy) foreach (MonoBehaviour b in Behaviours(g)) Wake(b);
		}

		internal static void Deactivate(GameObject o)
		{
			foreach (GameObject g in Tree(o))
				foreach (MonoBehaviour b in Behaviours(g))
				{
					if (b.awoken && b.enabled) Call(b, "OnDisable");
					StopCoroutines(b, c => true);
				}
		}

		static List<GameObject> Tree(GameObject root)
		{
			List<GameObject> list = new List<GameObject> { root };
			for (int i = 0; i < list.Count; i++)
				foreach (Transform child in list[i].transform.children) list.Add(child.gameObject);
			return list;
		}

		// A message is found by name on the most derived class that declares it, private or public.
		internal static MethodInfo FindMessage(Type type, string name, int arguments)
		{
			string key = type.FullName + "." + name + "/" + arguments;
			MethodInfo found;
			if (messages.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == arguments) { found = m; break; }
			messages[key] = found;
			return found;
		}

		internal static void Call(MonoBehaviour b, string name, object argument = null)
		{
			MethodInfo m = FindMessage(b.GetType(), name, argument == null ? 0 : 1);
			if (m == null) return;
			try
			{
				object result = m.Invoke(b, argument == null ? null : new object[] { argument });
				if (result is IEnumerator) StartCoroutine(b, (IEnumerator)result, null);
			}
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}

		// As in the engine, a script error is logged and the game goes on.
		static void Report(Exception e) { Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			if (c.owner == null || !c.owner.go.activeInHierarchy) { c.done = true; return; }
			try
			{
				if (!c.routine.MoveNext()) { c.done = true; return; }
			}
			catch (Exception e) { c.done = true; Report(e); return; }
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			// Only WaitForSeconds delays a coroutine here; any other yielded value, such as
			// WaitForEndOfFrame or another coroutine, resumes it on the next frame. Unity instead
			// resumes at the end of the same frame for WaitForEndOfFrame and waits for a yielded
			// coroutine to finish.
			c.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
			c.resumeFrame = frameCount + 1;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in coroutines)
				if (c.owner == (object)owner && match(c)) c.done = true;
		}

		internal static void Destroy(Object obj, float delay)
		{
			if ((object)obj == null) return;
			destroyQueue.Add(new KeyValuePair<Object, double>(obj, Time.time + delay));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject o = obj as GameObject;
			if (o == null)
			{
				Component c = (Component)obj;
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call((MonoBehaviour)c, "OnDestroy");
				c.destroyed = true;
				c.go.components.Remove(c);
				return;
			}
			foreach (Transform child in o.transform.children.ToArray()) DestroyNow(child.gameObject);
			foreach (MonoBehaviour b in Behaviours(o))
				if (b.awoken) Call(b, "OnDestroy");
			foreach (Component c in o.components) c.destroyed = true;
			o.destroyed = true;
			if (o.transform.parent != null) o.transform.parent.children.Remove(o.transform);
			objects.Remove(o);
		}

		/// <summary>Clones an object with its children and components; references inside the original point into the clone.</summary>
		internal static Object Instantiate(Object original)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is GameObject ? (GameObject)original : ((Component)original).go;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = source.transform.position;
			copy.transform.localEulerAngles = new Vector3(0, 0, source.transform.worldAngle);
			foreach (Object o in map.Values)
			{
				Component c = o as Component;
				if (c == null) continue;
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(c, Remap(f.GetValue(c), map));
			}
			Activate(copy);
			return map[original];
		}

		// References into the original point into the clone; lists and arrays are copied, not shared.
		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object mapped;
			if (value is Object && map.TryGetValue((Object)value, out mapped)) return mapped;
			IList list = value as IList;
			if (list == null) return value;
			IList copy = list is Array ? (IList)((Array)list).Clone() : (IList)Activator.CreateInstance(list.GetType());
			for (int i = 0; i < list.Count; i++)
				if (list is Array) copy[i] = Remap(list[i], map); else copy.Add(Remap(list[i], map));
			return copy;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.active = source.active;
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null)
			{
				copy.transform.parent = parent;
				copy.transform.localPosition = source.transform.localPosition;
				copy.transform.localEulerAngles = source.transform.localEulerAngles;
			}
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component clone = c.CloneComponent();
				clone.go = copy;
				MonoBehaviour b = clone as MonoBehaviour;
				if (b != null) { b.awoken = false; b.started = false; }
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		// Input fed by the host; it holds until the end of the next frame.
		public static void TouchBegan(int finger, Vector2 position) { Input.SetTouch(finger, position, TouchPhase.Began); }
		public static void TouchEnded(int finger, Vector2 position) { Input.SetTouch(finger, position, TouchPhase.Ended); }
		public static void KeyDown(KeyCode key) { Input.keysDown.Add(key); }
		public static void MouseDown(Vector2 position) { Input.mousePosition = position; Input.mouseDown = true; }
	}
}
