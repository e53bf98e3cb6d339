// Stand-in for Holoville.HOTween.Tweener: one running tween (float, int, Vector3 or Color members, HOTween's default ease-out-quad).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	/// <summary>
	/// On its first step it reads each named member's start value. Each frame it then sets the
	/// member along the ease-out curve -t(t-2) of elapsed over duration, rounding ints. On reaching
	/// the end it calls OnComplete once.
	/// </summary>
	public class Tweener
	{
		readonly object target;
		readonly float duration;
		readonly TweenParms parms;
		readonly List<MemberInfo> members = new List<MemberInfo>();
		readonly List<object> startValues = new List<object>();
		float elapsed;

		internal Tweener(object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.duration = duration;
			this.parms = parms;
		}

		/// <summary>Sets the members for this frame; true once finished (OnComplete called) or its Unity target is destroyed.</summary>
		internal bool Step(float deltaTime)
		{
			if (target is UnityEngine.Object unityObject && unityObject == null)
			{
				return true;
			}
			if (members.Count == 0)
			{
				foreach (KeyValuePair<string, object> property in parms.properties)
				{
					MemberInfo member = (MemberInfo)target.GetType().GetProperty(property.Key) ?? target.GetType().GetField(property.Key);
					members.Add(member);
					startValues.Add(Get(member));
				}
			}
			elapsed += deltaTime;
			float t = duration <= 0f || elapsed >= duration ? 1f : elapsed / duration;
			float eased = -t * (t - 2f);
			for (int i = 0; i < members.Count; ++i)
			{
				Type type = members[i] is PropertyInfo property ? property.PropertyType : ((FieldInfo)members[i]).FieldType;
				Set(members[i], Lerp(type, startValues[i], parms.properties[i].Value, eased));
			}
			if (t < 1f)
			{
				return false;
			}
			if (parms.onComplete != null)
			{
				parms.onComplete();
			}
			return true;
		}

		static object Lerp(Type type, object start, object end, float t)
		{
			if (type == typeof(Vector3))
			{
				return Vector3.Lerp((Vector3)start, (Vector3)end, t);
			}
			if (type == typeof(Color))
			{
				return Color.Lerp((Color)start, (Color)end, t);
			}
			double from = Convert.ToDouble(start);
			double value = from + (Convert.ToDouble(end) - from) * t;
			return Convert.ChangeType(type == typeof(int) ? Math.Round(value) : value, type);
		}

		object Get(MemberInfo member)
		{
			return member is PropertyInfo property ? property.GetValue(target) : ((FieldInfo)member).GetValue(target);
		}

		void Set(MemberInfo member, object value)
		{
			if (member is PropertyInfo property)
			{
				property.SetValue(target, value);
			}
			else
			{
				((FieldInfo)member).SetValue(target, value);
			}
		}
	}
}
