// Stand-in for the game engine's rendering types (UnityEngine). Nothing is drawn: renderers keep
// what they would show (sprite, size, shown or hidden, text) for the host to print.
using System;

namespace UnityEngine
{
	public class Texture2D : Object
	{
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		internal float unitsWidth, unitsHeight;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			// The pivot is ignored, so the sprite is always centred on its object; Unity places it
			// around the pivot.
			return new Sprite { unitsWidth = rect.width / pixelsPerUnit, unitsHeight = rect.height / pixelsPerUnit, name = texture.name };
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;

		public override Bounds bounds
		{
			get
			{
				if (sprite == null) return base.bounds;
				Vector3 s = transform.lossyScale;
				return Box(transform, new Vector3(sprite.unitsWidth * s.x, sprite.unitsHeight * s.y, 0));
			}
		}

		// An axis-aligned box of the given size around the object, turned with it.
		internal static Bounds Box(Transform t, Vector3 size)
		{
			size = new Vector3(Math.Abs(size.x), Math.Abs(size.y), 0);
			float angle = t.worldAngle % 180;
			// Width and height are only swapped when the turn is nearer 90° than 0° or 180°;
			// Unity's bounds enclose the turned sprite, larger at other angles.
			if (Math.Abs(angle - 90) < 45 || Math.Abs(angle + 90) < 45) size = new Vector3(size.y, size.x, 0);
			return new Bounds(t.position, size);
		}
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				Camera any = null;
				foreach (GameObject o in EngineLoop.objects)
				{
					Camera c = o.activeInHierarchy ? o.GetComponent<Camera>() : null;
					if (c == null || !c.enabled) continue;
					if (o.tag == "MainCamera") return c;
					if (any == null) any = c;
				}
				// Here a camera without the MainCamera tag is returned as a fallback; Unity
				// returns null.
				return any;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float perPixel = orthographicSize * 2 / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * perPixel, c.y + (p.y - Screen.height / 2f) * perPixel, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float perPixel = orthographicSize * 2 / Screen.height;
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / perPixel + Screen.width / 2f, (p.y - c.y) / perPixel + Screen.height / 2f, p.z - c.z);
		}
	}
}
