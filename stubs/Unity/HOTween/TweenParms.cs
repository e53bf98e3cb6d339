// Stand-in for Holoville.HOTween.TweenParms: the properties a tween changes and what it calls when done.
using System.Collections.Generic;
using Holoville.HOTween.Core;

namespace Holoville.HOTween
{
	public class TweenParms
	{
		internal readonly List<KeyValuePair<string, object>> properties = new List<KeyValuePair<string, object>>();
		internal TweenDelegate.TweenCallback onComplete;

		public TweenParms Prop(string propertyName, object endValue)
		{
			properties.Add(new KeyValuePair<string, object>(propertyName, endValue));
			return this;
		}

		public TweenParms OnComplete(TweenDelegate.TweenCallback function)
		{
			onComplete = function;
			return this;
		}
	}
}
