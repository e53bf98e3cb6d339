// Stand-in for the Unity player loop: keeps the live objects and calls their messages, coroutines, tweens and web replies frame by frame (public so stubs/Player can drive it).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine.StandIn
{
	public static class Engine
	{
		static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> pendingDestroy = new List<Object>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>The folder behind Application.persistentDataPath and PlayerPrefs.</summary>
		public static string DataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "PlayerData");

		/// <summary>The folder Resources.Load reads (004_Assets/Resources copied beside the program).</summary>
		public static string ResourcesPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

		/// <summary>Set by Application.Quit: the host ends its frame loop.</summary>
		public static bool QuitRequested { get; set; }

		/// <summary>The frames run so far.</summary>
		public static int FrameCount { get; private set; }

		/// <summary>The objects at the top of the scene, active or not.</summary>
		public static GameObject[] Roots
		{
			get { return roots.ToArray(); }
		}

		/// <summary>
		/// One frame: advances Time, hands finished web requests back, calls Start (once) and Update on
		/// active enabled scripts, steps coroutines and tweens, then destroys what Destroy marked. What
		/// runs between frames (the host's commands) counts as the end of the frame before.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			DestroyPending();
			FrameCount++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			BestHTTP.HTTPRequest.DispatchFinished();

			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in ActiveObjects())
			{
				foreach (Component component in gameObject.components)
				{
					if (component is MonoBehaviour behaviour)
					{
						behaviours.Add(behaviour);
					}
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.started == false && behaviour.destroyed == false && behaviour.isActiveAndEnabled)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.started && behaviour.destroyed == false && behaviour.isActiveAndEnabled)
				{
					Call(behaviour, "Update");
				}
			}

			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				coroutine.Step();
			}
			coroutines.RemoveAll(coroutine => coroutine.done);

			Holoville.HOTween.HOTween.Step(deltaTime);
			DestroyPending();
		}

		static void DestroyPending()
		{
			foreach (Object obj in pendingDestroy.ToArray())
			{
				DestroyNow(obj);
			}
			pendingDestroy.Clear();
		}

		/// <summary>The objects active in the scene, parents before children.</summary>
		internal static List<GameObject> ActiveObjects()
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject root in roots.ToArray())
			{
				AddActive(root, found);
			}
			return found;
		}

		static void AddActive(GameObject gameObject, List<GameObject> found)
		{
			if (gameObject.active == false || gameObject.destroyed)
			{
				return;
			}
			found.Add(gameObject);
			foreach (Transform child in gameObject.transform.children.ToArray())
			{
				AddActive(child.gameObject, found);
			}
		}

		internal static void AddRoot(GameObject gameObject)
		{
			roots.Add(gameObject);
		}

		internal static void RemoveRoot(GameObject gameObject)
		{
			roots.Remove(gameObject);
		}

		/// <summary>Puts a built (asset) object into the scene; Awake/OnEnable run when it is active.</summary>
		internal static void GoLive(GameObject gameObject)
		{
			SetAsset(gameObject, false);
			AddRoot(gameObject);
			if (gameObject.activeInHierarchy)
			{
				Activate(gameObject);
			}
		}

		static void SetAsset(GameObject gameObject, bool isAsset)
		{
			gameObject.isAsset = isAsset;
			foreach (Transform child in gameObject.transform.children)
			{
				SetAsset(child.gameObject, isAsset);
			}
		}

		internal static void ActiveChanged(GameObject gameObject, bool wasActive)
		{
			bool isActive = gameObject.activeInHierarchy;
			if (isActive && wasActive == false)
			{
				Activate(gameObject);
			}
			else if (isActive == false && wasActive)
			{
				Deactivate(gameObject);
			}
		}

		static void Activate(GameObject gameObject)
		{
			foreach (Component component in gameObject.components.ToArray())
			{
				if (component is MonoBehaviour behaviour && gameObject.activeInHierarchy)
				{
					Wake(behaviour);
				}
			}
			foreach (Transform child in gameObject.transform.children.ToArray())
			{
				if (child.gameObject.activeInHierarchy)
				{
					Activate(child.gameObject);
				}
			}
		}

		static void Deactivate(GameObject gameObject)
		{
			foreach (Component component in gameObject.components.ToArray())
			{
				if (component is MonoBehaviour behaviour)
				{
					Sleep(behaviour, true);
				}
			}
			foreach (Transform child in gameObject.transform.children.ToArray())
			{
				if (child.gameObject.active)
				{
					Deactivate(child.gameObject);
				}
			}
		}

		/// <summary>Awake once, then OnEnable when the script is enabled.</summary>
		internal static void Wake(MonoBehaviour behaviour)
		{
			if (behaviour.awoken == false)
			{
				behaviour.awoken = true;
				Call(behaviour, "Awake");
			}
			if (behaviour.enabledFlag && behaviour.onEnableCalled == false && behaviour.destroyed == false && behaviour.gameObject.activeInHierarchy)
			{
				behaviour.onEnableCalled = true;
				Call(behaviour, "OnEnable");
			}
		}

		/// <summary>OnDisable when OnEnable ran; a deactivated object also loses its coroutines.</summary>
		internal static void Sleep(MonoBehaviour behaviour, bool stopCoroutines)
		{
			if (behaviour.onEnableCalled)
			{
				behaviour.onEnableCalled = false;
				Call(behaviour, "OnDisable");
			}
			if (stopCoroutines)
			{
				StopCoroutines(behaviour);
			}
		}

		internal static void AddCoroutine(Coroutine coroutine)
		{
			coroutines.Add(coroutine);
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine coroutine in coroutines)
			{
				if (coroutine.owner == owner)
				{
					coroutine.done = true;
				}
			}
		}

		internal static void Destroy(Object obj, bool immediate)
		{
			if (obj == null)
			{
				return;
			}
			if (immediate)
			{
				DestroyNow(obj);
			}
			else if (pendingDestroy.Contains(obj) == false)
			{
				pendingDestroy.Add(obj);
			}
		}

		/// <summary>OnDisable and OnDestroy on the scripts (children too), then the object counts as null.</summary>
		static void DestroyNow(Object obj)
		{
			if (obj == null)
			{
				return;
			}
			if (obj is GameObject gameObject)
			{
				if (gameObject.activeInHierarchy)
				{
					Deactivate(gameObject);
				}
				Transform parent = gameObject.transform.parent;
				if (parent != null)
				{
					parent.children.Remove(gameObject.transform);
				}
				else
				{
					roots.Remove(gameObject);
				}
				MarkDestroyed(gameObject);
			}
			else if (obj is Transform == false && obj is Component component)
			{
				if (component is MonoBehaviour behaviour)
				{
					Sleep(behaviour, true);
					if (behaviour.awoken)
					{
						Call(behaviour, "OnDestroy");
					}
				}
				component.gameObject.components.Remove(component);
				component.destroyed = true;
			}
			else if (obj is Component == false)
			{
				obj.destroyed = true;
			}
		}

		static void MarkDestroyed(GameObject gameObject)
		{
			foreach (Transform child in gameObject.transform.children.ToArray())
			{
				MarkDestroyed(child.gameObject);
			}
			foreach (Component component in gameObject.components.ToArray())
			{
				if (component is MonoBehaviour behaviour)
				{
					StopCoroutines(behaviour);
					if (behaviour.awoken)
					{
						Call(behaviour, "OnDestroy");
					}
				}
				component.destroyed = true;
			}
			gameObject.destroyed = true;
		}

		static void Call(MonoBehaviour behaviour, string methodName)
		{
			MethodInfo method = FindMethod(behaviour.GetType(), methodName, false);
			if (method != null)
			{
				Call(behaviour, method, null);
			}
		}

		/// <summary>An exception in a script is logged and the loop goes on, as in Unity; a returned IEnumerator runs as a coroutine.</summary>
		internal static void Call(Component target, MethodInfo method, object[] arguments)
		{
			try
			{
				object result = method.Invoke(target, arguments);
				if (result is IEnumerator routine && target is MonoBehaviour behaviour)
				{
					behaviour.StartCoroutine(routine);
				}
			}
			catch (TargetInvocationException exception)
			{
				Debug.LogException(exception.InnerException);
			}
		}

		/// <summary>A method by name, public or not, on the type or its bases: with one parameter when a value is sent, else without.</summary>
		internal static MethodInfo FindMethod(Type type, string name, bool withValue)
		{
			string key = type.FullName + "." + name + "/" + withValue;
			if (methods.TryGetValue(key, out MethodInfo found))
			{
				return found;
			}
			for (Type current = type; current != null && found == null; current = current.BaseType)
			{
				foreach (MethodInfo method in current.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int count = method.GetParameters().Length;
					if (method.Name == name && (count == 0 || (withValue && count == 1)) && (found == null || count == 1))
					{
						found = method;
					}
				}
			}
			methods[key] = found;
			return found;
		}

		/// <summary>A text value (as typed) becomes the parameter's type.</summary>
		internal static object ConvertArgument(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value))
			{
				return value;
			}
			if (type.IsEnum)
			{
				return Enum.Parse(type, value.ToString(), true);
			}
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
