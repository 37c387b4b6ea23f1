// Replacement for the DOTween tweening library (DG.Tweening): tweens that move a transform's local
// x or y over scaled time, linear, with completion callbacks, ids and pausing. Only what the game calls.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum Ease { Linear }

	public class Tween
	{
		internal object target;
		internal object id;
		internal TweenCallback onComplete;
		internal bool playing = true;
		internal float elapsed, duration, from, to;
		internal bool axisY;

		public bool IsPlaying() { return playing; }
	}

	public class Tweener : Tween { }

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { return t; }
		public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) { return DOTween.Add(target, endValue, duration, false); }
		public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) { return DOTween.Add(target, endValue, duration, true); }
		public static int DOPause(this Transform target) { return DOTween.Pause(target); }
	}

	public static class DOTween
	{
		static readonly List<Tween> tweens = new List<Tween>();

		static DOTween() { EngineLoop.updated += Update; }

		internal static Tweener Add(Transform target, float endValue, float duration, bool axisY)
		{
			Tweener t = new Tweener { target = target, to = endValue, duration = duration, axisY = axisY };
			t.from = axisY ? target.localPosition.y : target.localPosition.x;
			tweens.Add(t);
			return t;
		}

		/// <summary>Pauses the tweens whose target or id is the given object; returns how many.</summary>
		public static int Pause(object targetOrId)
		{
			int count = 0;
			foreach (Tween t in tweens)
				if (t.playing && (Equals(t.target, targetOrId) || Equals(t.id, targetOrId)))
				{
					t.playing = false;
					count++;
				}
			return count;
		}

		static void Update()
		{
			// A tween whose target is gone is dropped, as the library's safe mode does.
			tweens.RemoveAll(t => (Transform)t.target == null);
			foreach (Tween t in tweens.ToArray())
			{
				Transform target = (Transform)t.target;
				if (!t.playing || target == null) continue;
				t.elapsed += Time.deltaTime;
				float k = t.duration <= 0 || t.elapsed >= t.duration ? 1 : t.elapsed / t.duration;
				Vector3 p = target.localPosition;
				if (t.axisY) p.y = t.from + (t.to - t.from) * k; else p.x = t.from + (t.to - t.from) * k;
				target.localPosition = p;
				if (k < 1) continue;
				t.playing = false;
				tweens.Remove(t);
				if (t.onComplete != null) t.onComplete();
			}
		}
	}
}
