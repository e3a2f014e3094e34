// Stand-in for the DOTween library (DG.Tweening): a transform move, its id, and Kill by id. Tweens
// advance linearly on the player loop's scaled time.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public class Tweener
	{
		internal Transform target;
		internal Vector3 from, to;
		internal float duration, elapsed;
		internal object id;

		public Tweener SetId(object id)
		{
			this.id = id;
			return this;
		}

		internal void moveTo(float t) => target.position = from + (to - from) * t;
	}

	public static class DOTween
	{
		internal static readonly List<Tweener> tweens = new List<Tweener>();

		/// <summary>Stops the tweens with this id, first moving them to their end when complete is true.</summary>
		public static int Kill(object id, bool complete = false)
		{
			List<Tweener> killed = tweens.Where(t => Equals(t.id, id)).ToList();
			foreach (Tweener t in killed) {
				if (complete)
					t.moveTo(1f);
				tweens.Remove(t);
			}
			return killed.Count;
		}

		internal static void update(float deltaTime)
		{
			foreach (Tweener t in tweens.ToList()) {
				t.elapsed += deltaTime;
				t.moveTo(t.duration > 0f ? System.Math.Min(1f, t.elapsed / t.duration) : 1f);
				if (t.elapsed >= t.duration)
					tweens.Remove(t);
			}
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
		{
			Tweener t = new Tweener { target = target, from = target.position, to = endValue, duration = duration };
			DOTween.tweens.Add(t);
			return t;
		}
	}
}
