// Stand-in for the DOTween library (DG.Tweening): the tweens the game calls, stepped linearly each frame by
// one hidden runner object.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum Ease { Linear, OutBack }

	public class Tweener
	{
		internal Object target;
		internal Func<Vector3> get;
		internal Action<Vector3> set;
		internal Vector3 from, to;
		internal float duration, delay, elapsed, shake;
		bool begun;
		TweenCallback done;

		public Tweener SetDelay(float seconds) { delay = seconds; return this; }
		/// <summary>
		/// The ease is ignored, so OutBack runs linearly here, without the overshoot the library
		/// gives it.
		/// </summary>
		public Tweener SetEase(Ease ease) => this;
		public Tweener OnComplete(TweenCallback callback) { done = callback; return this; }

		// Starts at once from the given value and goes back to the current one.
		public Tweener From()
		{
			Vector3 current = get();
			set(to);
			to = current;
			return this;
		}

		// False once finished, or once its target is destroyed. A shake ends where it began.
		internal bool Step(float dt)
		{
			if (target == null) return false;
			elapsed += dt;
			if (elapsed < delay) return true;
			if (!begun)
			{
				begun = true;
				from = get();
			}
			float p = duration <= 0 ? 1 : Math.Min(1, (elapsed - delay) / duration);
			if (shake > 0) set(p < 1 ? from + new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), 0) * (shake * (1 - p)) : from);
			else set(from + (to - from) * p);
			if (p < 1) return true;
			done?.Invoke();
			return false;
		}
	}

	class TweenRunner : MonoBehaviour
	{
		static TweenRunner runner;
		static readonly List<Tweener> tweens = new List<Tweener>();

		internal static Tweener Add(Object target, Func<Vector3> get, Action<Vector3> set, Vector3 to, float duration)
		{
			if (runner == null) runner = new GameObject("DOTween") { hidden = true }.AddComponent<TweenRunner>();
			var t = new Tweener { target = target, get = get, set = set, to = to, duration = duration };
			tweens.Add(t);
			return t;
		}

		void Update()
		{
			foreach (Tweener t in tweens.ToList())
				if (!t.Step(Time.deltaTime)) tweens.Remove(t);
		}
	}

	public static class ShortcutExtensions
	{
		/// <summary>
		/// snapping is ignored, so positions are never rounded to whole values.
		/// </summary>
		public static Tweener DOLocalMoveX(this Transform t, float x, float duration, bool snapping = false) =>
			TweenRunner.Add(t, () => new Vector3(t.localPosition.x, 0, 0), v => t.localPosition.x = v.x, new Vector3(x, 0, 0), duration);

		public static Tweener DOLocalMoveY(this Transform t, float y, float duration, bool snapping = false) =>
			TweenRunner.Add(t, () => new Vector3(t.localPosition.y, 0, 0), v => t.localPosition.y = v.x, new Vector3(y, 0, 0), duration);

		public static Tweener DOScale(this Transform t, Vector3 scale, float duration) =>
			TweenRunner.Add(t, () => t.localScale, v => t.localScale = v, scale, duration);

		public static Tweener DOScale(this Transform t, float scale, float duration) => t.DOScale(new Vector3(scale, scale, scale), duration);

		/// <summary>
		/// vibrato and randomness are ignored; the offset is redrawn every frame and shrinks
		/// linearly to zero.
		/// </summary>
		public static Tweener DOShakePosition(this Transform t, float duration, float strength = 1, int vibrato = 10, float randomness = 90)
		{
			Tweener tween = TweenRunner.Add(t, () => t.localPosition, v => t.localPosition = v, t.localPosition, duration);
			tween.shake = strength;
			return tween;
		}

		public static Tweener DOFade(this Image image, float alpha, float duration) =>
			TweenRunner.Add(image, () => new Vector3(image.color.a, 0, 0), v => image.color.a = v.x, new Vector3(alpha, 0, 0), duration);
	}
}
