// Stand-in for the game engine's 2D physics (UnityEngine): box colliders, contact messages each
// fixed step for pairs with a rigidbody, and the point raycast the screens use for taps.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal Bounds? lastBounds;

		internal virtual Bounds worldBounds
		{
			get { Renderer r = GetComponent<Renderer>(); return r == null ? new Bounds(transform.position, Vector3.zero) : r.bounds; }
		}

		internal Rigidbody2D body
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody2D b = t.GetComponent<Rigidbody2D>();
					if (b != null) return b;
				}
				return null;
			}
		}
	}

	/// <summary>A box from the sprite's bounds, or of the set size scaled with the object and moved by
	/// the offset (on unturned objects).</summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size, offset;

		internal override Bounds worldBounds
		{
			get
			{
				if (size.x == 0 && size.y == 0) return base.worldBounds;
				Vector3 s = transform.lossyScale;
				Bounds b = SpriteRenderer.Box(transform, new Vector3(size.x * s.x, size.y * s.y, 0));
				b.center += new Vector3(offset.x * s.x, offset.y * s.y, 0);
				return b;
			}
		}
	}

	/// <summary>
	/// The body has no velocity, mass or gravity, so nothing moves unless a script moves its
	/// transform. Here it only decides which pairs get contact messages.
	/// </summary>
	public class Rigidbody2D : Component { }

	public class Collision2D
	{
		public Collider2D collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform;
		public Vector2 point;
	}

	public static class Physics2D
	{
		internal static readonly HashSet<Tuple<Collider2D, Collider2D>> contacts = new HashSet<Tuple<Collider2D, Collider2D>>();

		static List<Collider2D> ActiveColliders()
		{
			List<Collider2D> list = new List<Collider2D>();
			foreach (GameObject o in EngineLoop.objects)
				if (o.activeInHierarchy)
					foreach (Component c in o.components)
						if (c is Collider2D && ((Collider2D)c).enabled && !c.destroyed) list.Add((Collider2D)c);
			return list;
		}

		/// <summary>The collider under the point, the front one (lowest z) first.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D hit = new RaycastHit2D();
			float front = float.MaxValue;
			foreach (Collider2D c in ActiveColliders())
				if (c.worldBounds.Contains(origin) && c.transform.position.z < front)
				{
					front = c.transform.position.z;
					hit.collider = c;
					hit.transform = c.transform;
					hit.point = origin;
				}
			return hit;
		}

		// A pair touches when their boxes meet at the end of the step or anywhere on the way, so a
		// fast bullet cannot pass through a tile between two steps.
		static bool Touching(Bounds a0, Bounds a1, Bounds b0, Bounds b1)
		{
			float moved = Math.Max((a1.center - a0.center).magnitude, (b1.center - b0.center).magnitude);
			float smallest = Math.Max(0.01f, Math.Min(Math.Min(a1.size.x, a1.size.y), Math.Min(b1.size.x, b1.size.y)));
			int steps = moved > 1f ? 1 : Math.Min(50, (int)Math.Ceiling(moved / (smallest / 2)) + 1);
			for (int i = 1; i <= steps; i++)
			{
				float t = (float)i / steps;
				Bounds ai = new Bounds(a0.center + (a1.center - a0.center) * t, a1.size);
				Bounds bi = new Bounds(b0.center + (b1.center - b0.center) * t, b1.size);
				if (ai.Intersects(bi)) return true;
			}
			return false;
		}

		static Bounds Swept(Bounds from, Bounds to)
		{
			Vector3 min = new Vector3(Math.Min(from.min.x, to.min.x), Math.Min(from.min.y, to.min.y), 0);
			Vector3 max = new Vector3(Math.Max(from.max.x, to.max.x), Math.Max(from.max.y, to.max.y), 0);
			return new Bounds((min + max) * 0.5f, max - min);
		}

		/// <summary>
		/// Overlapping solid colliders are only reported, never pushed apart. Unity separates
		/// non-trigger colliders that have a rigidbody.
		/// </summary>
		internal static void Step()
		{
			List<Collider2D> all = ActiveColliders();
			Bounds[] bounds = new Bounds[all.Count];
			Rigidbody2D[] bodies = new Rigidbody2D[all.Count];
			Bounds[] last = new Bounds[all.Count], swept = new Bounds[all.Count];
			for (int i = 0; i < all.Count; i++)
			{
				bounds[i] = all[i].worldBounds;
				last[i] = all[i].lastBounds ?? bounds[i];
				swept[i] = Swept(last[i], bounds[i]);
				bodies[i] = all[i].body;
			}
			HashSet<Tuple<Collider2D, Collider2D>> now = new HashSet<Tuple<Collider2D, Collider2D>>();
			for (int i = 0; i < all.Count; i++)
			{
				if (bodies[i] == null) continue;
				for (int j = 0; j < all.Count; j++)
				{
					if (j == i || (bodies[j] != null && (j < i || bodies[j] == bodies[i]))) continue;
					if (swept[i].Intersects(swept[j]) && Touching(last[i], bounds[i], last[j], bounds[j])) now.Add(Pair(all[i], all[j]));
				}
			}
			for (int i = 0; i < all.Count; i++) all[i].lastBounds = bounds[i];
			// A collider that is gone or switched off leaves its contacts without a message.
			HashSet<Collider2D> present = new HashSet<Collider2D>(all);
			foreach (Tuple<Collider2D, Collider2D> p in contacts)
				if (!now.Contains(p) && present.Contains(p.Item1) && present.Contains(p.Item2)) Send(p, "Exit");
			foreach (Tuple<Collider2D, Collider2D> p in now)
				if (!contacts.Contains(p)) Send(p, "Enter");
			contacts.Clear();
			contacts.UnionWith(now);
			foreach (GameObject o in EngineLoop.objects)
				if (!o.activeInHierarchy)
					foreach (Component c in o.components)
						if (c is Collider2D) ((Collider2D)c).lastBounds = null;
		}

		static Tuple<Collider2D, Collider2D> Pair(Collider2D a, Collider2D b)
		{
			return a.id < b.id ? Tuple.Create(a, b) : Tuple.Create(b, a);
		}

		static void Send(Tuple<Collider2D, Collider2D> p, string phase)
		{
			bool trigger = p.Item1.isTrigger || p.Item2.isTrigger;
			Deliver(p.Item1, p.Item2, trigger, phase);
			Deliver(p.Item2, p.Item1, trigger, phase);
		}

		static void Deliver(Collider2D self, Collider2D other, bool trigger, string phase)
		{
			foreach (MonoBehaviour b in EngineLoop.Behaviours(self.gameObject))
			{
				if (!self.gameObject.activeInHierarchy || other.destroyed) return;
				if (trigger) EngineLoop.Call(b, "OnTrigger" + phase + "2D", other);
				else EngineLoop.Call(b, "OnCollision" + phase + "2D", new Collision2D { collider = other });
			}
		}
	}
}
