// Stand-in for UnityEngine.Object: the base of engine objects (name, instantiate, destroy, "== null" once destroyed).
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>Set when the object is destroyed; from then on it compares equal to null, as in Unity.</summary>
		internal bool destroyed;

		public string name { get; set; }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = ReferenceEquals(x, null) || x.destroyed;
			bool yNull = ReferenceEquals(y, null) || y.destroyed;
			if (xNull || yNull)
			{
				return xNull && yNull;
			}
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && destroyed;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// A GameObject or component is built anew (from its prefab placeholder when it has one);
		/// other objects are copied.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			if (original is GameObject gameObject)
			{
				return Prefab.Clone(gameObject);
			}
			if (original is Component component)
			{
				return Prefab.Clone(component.gameObject).GetComponent(component.GetType());
			}
			return (Object)original.MemberwiseClone();
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		/// <summary>Destroyed at the end of the frame, as in Unity.</summary>
		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj, false);
		}

		public static void DestroyImmediate(Object obj)
		{
			Engine.Destroy(obj, true);
		}

		/// <summary>The components of the type on active live objects (or the active objects themselves).</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject gameObject in Engine.ActiveObjects())
			{
				if (type.IsInstanceOfType(gameObject))
				{
					found.Add(gameObject);
				}
				foreach (Component component in gameObject.components)
				{
					if (type.IsInstanceOfType(component))
					{
						found.Add(component);
					}
				}
			}
			return found.ToArray();
		}
	}
}
