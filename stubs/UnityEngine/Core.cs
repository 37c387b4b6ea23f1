// Stand-in for the game engine's object model (UnityEngine): game objects, components, transforms
// and script behaviours, run the way the engine runs them. Only the members the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int created;
		internal readonly int id = ++created;
		internal bool destroyed;
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Unity's ToString gives the name followed by the type in parentheses; this stub gives the
		/// name alone.
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return EngineLoop.Instantiate(original); }
		public static void Destroy(Object obj) { EngineLoop.Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { EngineLoop.Destroy(obj, t); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal bool isPrefab;
		internal readonly List<Component> components = new List<Component>();
		readonly Transform ownTransform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.go = this;
			components.Add(ownTransform);
			EngineLoop.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return !destroyed && !isPrefab && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) EngineLoop.Activate(this);
			else if (was && !activeInHierarchy) EngineLoop.Deactivate(this);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (Component c in components)
				if (c is T && !c.destroyed) list.Add((T)c);
			return list.ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (activeInHierarchy && !EngineLoop.loading && c is MonoBehaviour) EngineLoop.Wake((MonoBehaviour)c);
			return c;
		}

		public bool CompareTag(string value) { return tag == value; }

		/// <summary>
		/// An undefined tag gives null here, unlike Unity, which throws; here any tag string is
		/// accepted and simply compared.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string value)
		{
			foreach (GameObject o in EngineLoop.objects)
				if (o.tag == value && o.activeInHierarchy) return o;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public Renderer renderer { get { return go.GetComponent<Renderer>(); } }
		public Camera camera { get { return go.GetComponent<Camera>(); } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public bool CompareTag(string value) { return go.tag == value; }
		internal Component CloneComponent() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal double resumeAt;
		internal int resumeFrame;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = EngineLoop.FindMessage(GetType(), methodName, 0);
			if (m == null) throw new MissingMethodException(GetType().Name, methodName);
			return EngineLoop.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
		}
		public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine, null); }
		public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, c => c.methodName == methodName); }
		public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutines(this, c => c.routine == routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		Vector3 position_, scale_ = Vector3.one, angles_;
		Transform parent_;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return position_; } set { position_ = value; } }
		public Vector3 localScale { get { return scale_; } set { scale_ = value; } }
		public Vector3 localEulerAngles
		{
			get { return angles_; }
			set { angles_ = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}
		static float Wrap(float a) { a %= 360f; return a < 0 ? a + 360f : a; }

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		/// <summary>
		/// Only the z angle counts, so every placement turns about the z axis alone and x and y
		/// angles are stored but never applied. Unity applies the full 3D rotation to positions and
		/// Translate.
		/// </summary>
		internal float worldAngle { get { return angles_.z + (parent_ == null ? 0 : parent_.worldAngle); } }
		public Vector3 lossyScale
		{
			get
			{
				if (parent_ == null) return scale_;
				Vector3 p = parent_.lossyScale;
				return new Vector3(p.x * scale_.x, p.y * scale_.y, p.z * scale_.z);
			}
		}

		public Vector3 position
		{
			get { return parent_ == null ? position_ : parent_.TransformPoint(position_); }
			set { position_ = parent_ == null ? value : parent_.InverseTransformPoint(value); }
		}

		// Setting the parent keeps the world position, angle and scale, as the engine does.
		public Transform parent
		{
			get { return parent_; }
			set
			{
				Vector3 world = position, scale = lossyScale;
				float angle = worldAngle;
				if (parent_ != null) parent_.children.Remove(this);
				parent_ = value;
				if (parent_ != null) parent_.children.Add(this);
				position = world;
				Vector3 p = parent_ == null ? Vector3.one : parent_.lossyScale;
				scale_ = new Vector3(Divide(scale.x, p.x), Divide(scale.y, p.y), Divide(scale.z, p.z));
				localEulerAngles = new Vector3(angles_.x, angles_.y, angle - (parent_ == null ? 0 : parent_.worldAngle));
			}
		}
		static float Divide(float a, float b) { return b == 0 ? 0 : a / b; }

		internal static Vector3 Rotate(Vector3 v, float degrees)
		{
			double r = degrees * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
			return new Vector3((float)(v.x * c - v.y * s), (float)(v.x * s + v.y * c), v.z);
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			return position + Rotate(new Vector3(p.x * s.x, p.y * s.y, p.z * s.z), worldAngle);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, v = Rotate(p - position, -worldAngle);
			return new Vector3(Divide(v.x, s.x), Divide(v.y, s.y), Divide(v.z, s.z));
		}

		// Moves along the object's own axes (rotation only), as Translate does in self space.
		public void Translate(Vector3 translation) { position = position + Rotate(translation, worldAngle); }
	}
}
