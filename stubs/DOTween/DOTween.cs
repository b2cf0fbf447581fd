// Stand-in for DOTween (DG.Tweening), the tween library: tweens advance each frame (on unscaled time after
// SetUpdate(true)), reach their end value, then call OnComplete. Not the library's code: written from the
// game's calls. DOTweenAnimation.DOPause pauses the tweens on its object.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum Ease { Unset, Linear, InBack, OutBack, OutCirc, OutQuad }

	public class Tween
	{
		internal float duration, elapsed, delay;
		internal bool unscaled, begun, paused;
		internal Ease ease = Ease.OutQuad;
		internal TweenCallback onComplete;
		internal UnityEngine.Object target;
		internal Action begin;
		internal Action<float> apply;
	}

	public class Tweener : Tween { }

	public static class DOTween
	{
		static readonly List<Tween> running = new List<Tween>();

		static DOTween()
		{
			Engine.PerFrame += Update;
			Engine.Resetting += running.Clear;
		}

		internal static Tweener Run(UnityEngine.Object target, float duration, Action begin, Action<float> apply)
		{
			var t = new Tweener { target = target, duration = duration, begin = begin, apply = apply };
			running.Add(t);
			return t;
		}

		static void Update()
		{
			foreach (Tween t in running.ToArray())
			{
				if (!t.target)
				{
					running.Remove(t);
					continue;
				}
				if (t.paused)
					continue;
				float dt = t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
				if (t.delay > 0)
				{
					t.delay -= dt;
					continue;
				}
				if (!t.begun)
				{
					t.begun = true;
					t.begin();
				}
				t.elapsed += dt;
				float p = t.duration <= 0 ? 1f : Mathf.Clamp01(t.elapsed / t.duration);
				t.apply(Evaluate(t.ease, p));
				if (p >= 1f)
				{
					running.Remove(t);
					try { t.onComplete?.Invoke(); }
					catch (Exception e) { Debug.LogException(e); }
				}
			}
		}

		/// <summary>Pauses the running tweens whose target is the object or one of its components.</summary>
		internal static void PauseOn(GameObject go)
		{
			foreach (Tween t in running)
				if ((t.target as GameObject ?? (t.target as Component)?.gameObject) == go)
					t.paused = true;
		}

		static float Evaluate(Ease ease, float t)
		{
			const float s = 1.70158f;
			switch (ease)
			{
				case Ease.Linear: return t;
				case Ease.InBack: return t * t * ((s + 1) * t - s);
				case Ease.OutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
				case Ease.OutCirc: t -= 1; return (float)Math.Sqrt(1 - t * t);
				default: return -t * (t - 2);
			}
		}
	}

	/// <summary>A tween set up on an object in the scene: DOPause stops the object's tweens where they are.</summary>
	public class DOTweenAnimation : MonoBehaviour
	{
		public void DOPause()
		{
			DOTween.PauseOn(gameObject);
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			Vector3 start = Vector3.zero;
			return DOTween.Run(target, duration, () => start = target.localScale, p => target.localScale = start + (endValue - start) * p);
		}

		/// <summary>
		/// The snapping argument is ignored in this stub, here and in DOLocalMoveY; DOTween rounds
		/// the tweened values to whole numbers when it is true.
		/// </summary>
		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			Vector3 start = Vector3.zero;
			return DOTween.Run(target, duration, () => start = target.localPosition, p => target.localPosition = start + (endValue - start) * p);
		}

		public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			float start = 0f;
			return DOTween.Run(target, duration, () => start = target.localPosition.y, p =>
			{
				Vector3 v = target.localPosition;
				target.localPosition = new Vector3(v.x, start + (endValue - start) * p, v.z);
			});
		}
	}

	public static class DOTweenModuleUI
	{
		public static Tweener DOFade(this Image target, float endValue, float duration)
		{
			float start = 0f;
			return DOTween.Run(target, duration, () => start = target.color.a, p =>
			{
				Color c = target.color;
				target.color = new Color(c.r, c.g, c.b, start + (endValue - start) * p);
			});
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			t.ease = ease == Ease.Unset ? Ease.OutQuad : ease;
			return t;
		}

		public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
		{
			t.unscaled = isIndependentUpdate;
			return t;
		}

		public static T SetDelay<T>(this T t, float delay) where T : Tween
		{
			t.delay = delay;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}
	}
}
