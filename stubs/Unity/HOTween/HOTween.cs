// Stand-in for Holoville.HOTween.HOTween: tweens a named field or property of an object over time on the frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween
{
	public static class HOTween
	{
		static readonly List<Tweener> tweens = new List<Tweener>();

		/// <summary>Tweens each property given in the parms from its value at the first step to the end value over the seconds.</summary>
		public static Tweener To(object target, float duration, TweenParms parms)
		{
			Tweener tweener = new Tweener(target, duration, parms);
			tweens.Add(tweener);
			return tweener;
		}

		/// <summary>Called by the engine loop once a frame; a tween that throws is logged and dropped.</summary>
		internal static void Step(float deltaTime)
		{
			foreach (Tweener tweener in tweens.ToArray())
			{
				bool finished = true;
				try
				{
					finished = tweener.Step(deltaTime);
				}
				catch (Exception exception)
				{
					Debug.LogException(exception);
				}
				if (finished)
				{
					tweens.Remove(tweener);
				}
			}
		}
	}
}
