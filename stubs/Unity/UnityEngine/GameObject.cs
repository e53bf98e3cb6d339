// Stand-in for UnityEngine.GameObject: active flag, components, children through its transform, Find and SendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;

		/// <summary>A loaded prefab: it holds its components but is not in the scene and gets no messages.</summary>
		internal bool isAsset;

		/// <summary>The prefab placeholder this object was built from, if any (Instantiate builds anew from it).</summary>
		internal string prefabPath;

		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, false)
		{
		}

		internal GameObject(string name, bool isAsset)
		{
			this.name = name;
			this.isAsset = isAsset;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (isAsset == false)
			{
				Engine.AddRoot(this);
			}
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return isAsset == false && destroyed == false && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			bool wasActive = activeInHierarchy;
			active = value;
			Engine.ActiveChanged(this, wasActive);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>Awake and OnEnable run at once when the object is active in the scene.</summary>
		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType, true);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			if (activeInHierarchy && component is MonoBehaviour behaviour)
			{
				Engine.Wake(behaviour);
			}
			return component;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in components)
			{
				if (type.IsInstanceOfType(component))
				{
					return component;
				}
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component component in components)
			{
				if (component is T typed)
				{
					found.Add(typed);
				}
			}
			return found.ToArray();
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			T[] found = GetComponentsInChildren<T>(includeInactive);
			return found.Length > 0 ? found[0] : default(T);
		}

		/// <summary>This object's components and its descendants', depth first.</summary>
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject gameObject, bool includeInactive, List<T> found)
		{
			if (includeInactive == false && gameObject.active == false)
			{
				return;
			}
			foreach (Component component in gameObject.components)
			{
				if (component is T typed)
				{
					found.Add(typed);
				}
			}
			foreach (Transform child in gameObject.transform.children)
			{
				Collect(child.gameObject, includeInactive, found);
			}
		}

		/// <summary>An active object by name, or by path ("Root/Child/Leaf") when the name holds a '/'.</summary>
		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new char[] { '/' }, 2);
				foreach (GameObject root in Engine.Roots)
				{
					if (root.activeInHierarchy && root.name == parts[0])
					{
						Transform found = parts.Length > 1 ? root.transform.Find(parts[1]) : root.transform;
						if (found != null && found.gameObject.activeInHierarchy)
						{
							return found.gameObject;
						}
					}
				}
				return null;
			}
			foreach (GameObject gameObject in Engine.ActiveObjects())
			{
				if (gameObject.name == name)
				{
					return gameObject;
				}
			}
			return null;
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, false);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, true);
		}

		/// <summary>Calls the method by name on every script of this object, as Unity does; an error when none has it.</summary>
		void SendMessage(string methodName, object value, bool withValue)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				if (component is MonoBehaviour == false)
				{
					continue;
				}
				MethodInfo method = Engine.FindMethod(component.GetType(), methodName, withValue);
				if (method == null)
				{
					continue;
				}
				received = true;
				object[] arguments = method.GetParameters().Length == 0 ? null : new object[] { Engine.ConvertArgument(value, method.GetParameters()[0].ParameterType) };
				Engine.Call(component, method, arguments);
			}
			if (received == false)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}
	}
}
