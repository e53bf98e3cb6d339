// Stand-in for Unity prefabs: builds a GameObject from a placeholder file under Resources, and copies objects for Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine.StandIn
{
	/// <summary>
	/// Placeholder convention: a prefab at Resources path P is the text file Resources/P.prefab.txt.
	/// Its first line is the full type name of the root component (looked up in every loaded
	/// assembly). The root object gets that component, and every public Component or GameObject
	/// field (or private one with [SerializeField]; not [HideInInspector]) gets a child object named
	/// after the field, with a component of the field's type, filled the same way in turn. Arrays
	/// and lists of components start empty; a further line "Field: Name1, Name2" (or
	/// "Field.SubField: ..." for a field of a child) fills one with children of those names. A line
	/// "Object.Field = Value" sets a plain field (a number, text or enum member, as the inspector
	/// would) on the first script of the named object under the root that has it ("Field = Value":
	/// the root's).
	/// </summary>
	internal static class Prefab
	{
		internal const string Extension = ".prefab.txt";
		const int MaxDepth = 6;

		/// <summary>The prefab as an asset (outside the scene, no messages); null when no placeholder exists.</summary>
		internal static GameObject Load(string path)
		{
			string file = Path.Combine(Engine.ResourcesPath, path + Extension);
			if (File.Exists(file) == false)
			{
				return null;
			}
			List<string> lines = new List<string>();
			foreach (string line in File.ReadAllLines(file))
			{
				if (line.Trim().Length > 0)
				{
					lines.Add(line.Trim());
				}
			}
			Type type = FindType(lines[0]);
			if (type == null)
			{
				Debug.LogError("Prefab " + path + ": no type " + lines[0]);
				return null;
			}
			GameObject root = new GameObject(Path.GetFileName(path), true);
			root.prefabPath = path;
			Build(root, type, new List<Type>());
			for (int i = 1; i < lines.Count; ++i)
			{
				int equals = lines[i].IndexOf('=');
				int colon = lines[i].IndexOf(':');
				if (equals > 0 && (colon < 0 || equals < colon))
				{
					SetValue(root, lines[i].Substring(0, equals).Trim(), lines[i].Substring(equals + 1).Trim());
					continue;
				}
				string[] parts = lines[i].Split(new char[] { ':' }, 2);
				FillList(root.components[1], parts[0].Trim().Split('.'), parts[1].Split(','));
			}
			return root;
		}

		static Type FindType(string fullName)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(fullName);
				if (type != null)
				{
					return type;
				}
			}
			return null;
		}

		/// <summary>A new object of the same make, put into the scene: built anew from its placeholder when it has one.</summary>
		internal static GameObject Clone(GameObject original)
		{
			GameObject copy = original.prefabPath != null ? Load(original.prefabPath) : Copy(original);
			copy.name = original.name + "(Clone)";
			copy.active = original.active;
			Engine.GoLive(copy);
			return copy;
		}

		/// <summary>The same components (their fields filled as a placeholder's are) and children, by type; field values are not copied.</summary>
		static GameObject Copy(GameObject original)
		{
			GameObject copy = new GameObject(original.name, true);
			copy.active = original.active;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component component in original.components)
			{
				if (component is Transform == false)
				{
					Build(copy, component.GetType(), new List<Type>());
				}
			}
			foreach (Transform child in original.transform.children)
			{
				if (copy.transform.Find(child.gameObject.name) == null)
				{
					Copy(child.gameObject).transform.parent = copy.transform;
				}
			}
			return copy;
		}

		static Component Build(GameObject gameObject, Type type, List<Type> path)
		{
			Component component = type == typeof(Transform) ? gameObject.transform : gameObject.AddComponent(type);
			path.Add(type);
			foreach (FieldInfo field in SerializedFields(type))
			{
				Type fieldType = field.FieldType;
				if (field.GetValue(component) != null)
				{
					continue;
				}
				if (fieldType == typeof(GameObject))
				{
					field.SetValue(component, Child(gameObject, field.Name));
				}
				else if (typeof(Component).IsAssignableFrom(fieldType) && fieldType.IsAbstract == false
					&& path.Count < MaxDepth && path.Exists(t => fieldType.IsAssignableFrom(t)) == false)
				{
					field.SetValue(component, Build(Child(gameObject, field.Name), fieldType, path));
				}
				else if (fieldType.IsArray && typeof(Object).IsAssignableFrom(fieldType.GetElementType()))
				{
					field.SetValue(component, Array.CreateInstance(fieldType.GetElementType(), 0));
				}
				else if (ListElement(fieldType) != null)
				{
					field.SetValue(component, Activator.CreateInstance(fieldType));
				}
			}
			path.RemoveAt(path.Count - 1);
			return component;
		}

		static GameObject Child(GameObject parent, string name)
		{
			GameObject child = new GameObject(name, true);
			child.transform.parent = parent.transform;
			return child;
		}

		/// <summary>The fields Unity would set from a prefab, from the type up to MonoBehaviour.</summary>
		static List<FieldInfo> SerializedFields(Type type)
		{
			List<FieldInfo> fields = new List<FieldInfo>();
			for (Type current = type; current != null && current != typeof(MonoBehaviour); current = current.BaseType)
			{
				foreach (FieldInfo field in current.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool serialized = field.IsPublic
						? field.IsDefined(typeof(NonSerializedAttribute), false) == false && field.IsDefined(typeof(HideInInspector), false) == false
						: field.IsDefined(typeof(SerializeField), false);
					if (serialized)
					{
						fields.Add(field);
					}
				}
			}
			return fields;
		}

		static Type ListElement(Type type)
		{
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && typeof(Object).IsAssignableFrom(type.GetGenericArguments()[0]))
			{
				return type.GetGenericArguments()[0];
			}
			return null;
		}

		/// <summary>A placeholder's "Object.Field = Value" line.</summary>
		static void SetValue(GameObject root, string target, string value)
		{
			int dot = target.LastIndexOf('.');
			GameObject owner = dot < 0 ? root : FindObject(root, target.Substring(0, dot));
			string fieldName = target.Substring(dot + 1);
			foreach (Component component in owner.components)
			{
				FieldInfo field = component.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (field != null)
				{
					field.SetValue(component, Engine.ConvertArgument(value, field.FieldType));
					return;
				}
			}
			Debug.LogError("Prefab " + root.prefabPath + ": no field " + target);
		}

		static GameObject FindObject(GameObject parent, string name)
		{
			foreach (Transform child in parent.transform.children)
			{
				GameObject found = child.gameObject.name == name ? child.gameObject : FindObject(child.gameObject, name);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>A placeholder's "Field: Name1, Name2" line: children of those names fill the array or list.</summary>
		static void FillList(Component owner, string[] fieldPath, string[] names)
		{
			for (int i = 0; i < fieldPath.Length - 1; ++i)
			{
				owner = (Component)owner.GetType().GetField(fieldPath[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
			}
			FieldInfo field = owner.GetType().GetField(fieldPath[fieldPath.Length - 1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Type elementType = field.FieldType.IsArray ? field.FieldType.GetElementType() : ListElement(field.FieldType);
			List<object> items = new List<object>();
			foreach (string name in names)
			{
				GameObject child = Child(owner.gameObject, name.Trim());
				items.Add(elementType == typeof(GameObject) ? child : Build(child, elementType, new List<Type>()));
			}
			if (field.FieldType.IsArray)
			{
				Array array = Array.CreateInstance(elementType, items.Count);
				for (int i = 0; i < items.Count; ++i)
				{
					array.SetValue(items[i], i);
				}
				field.SetValue(owner, array);
			}
			else
			{
				IList list = (IList)field.GetValue(owner);
				foreach (object item in items)
				{
					list.Add(item);
				}
			}
		}
	}
}
