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
	/// assembly), or several names separated by commas for a root holding several components (the
	/// further lines then speak of the first). The root object gets that component, and every public
	/// Component or GameObject field (or private one with [SerializeField]; not [HideInInspector])
	/// gets a child object named after the field, with a component of the field's type, filled the
	/// same way in turn. Arrays and lists of components start empty; a further line "Field: Name1,
	/// Name2" (or "Field.SubField: ..." for a field of a child) fills one with children of those
	/// names. A line "Field = PREFABPATH" (or "Field.SubField = ...") points a GameObject field at
	/// another prefab, as a prefab's reference to an item prefab; a field of another type is set to
	/// the value written ("Flags.0.Index = 2": a number after a list or array field picks its element).
	/// A line "Name > Parent" puts the object so named under the object named Parent.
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
			GameObject root = FromText(Path.GetFileName(path), File.ReadAllText(file));
			if (root != null)
			{
				root.prefabPath = path;
			}
			return root;
		}

		/// <summary>The prefab asset a placeholder's text describes (also an asset bundle's entry); null when its type is unknown.</summary>
		internal static GameObject FromText(string name, string text)
		{
			List<string> lines = new List<string>();
			foreach (string line in text.Split('\n'))
			{
				if (line.Trim().Length > 0)
				{
					lines.Add(line.Trim());
				}
			}
			List<Type> types = new List<Type>();
			foreach (string typeName in lines[0].Split(','))
			{
				Type type = FindType(typeName.Trim());
				if (type == null)
				{
					Debug.LogError("Prefab " + name + ": no type " + typeName.Trim());
					return null;
				}
				types.Add(type);
			}
			GameObject root = new GameObject(name, true);
			foreach (Type type in types)
			{
				Build(root, type, new List<Type>());
			}
			for (int i = 1; i < lines.Count; ++i)
			{
				string[] reference = lines[i].Split(new char[] { '=' }, 2);
				if (reference.Length == 2)
				{
					SetReference(root.components[1], reference[0].Trim().Split('.'), reference[1].Trim());
					continue;
				}
				string[] move = lines[i].Split('>');
				if (move.Length == 2)
				{
					FindObject(root, move[0].Trim()).transform.parent = FindObject(root, move[1].Trim()).transform;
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

		/// <summary>
		/// A placeholder's "Field = PREFABPATH" line: the field holds that prefab (loaded as an asset);
		/// "Field = VALUE" for a field of another type. "Object.Field = VALUE", where the root has no
		/// field of that name, sets the field on the script of the child object so named.
		/// </summary>
		static void SetReference(Component owner, string[] fieldPath, string prefabPath)
		{
			object current = owner;
			for (int i = 0; i < fieldPath.Length - 1; ++i)
			{
				FieldInfo step = current is IList ? null : current.GetType().GetField(fieldPath[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (current is IList list)
				{
					current = list[int.Parse(fieldPath[i])];
				}
				else if (step != null)
				{
					current = step.GetValue(current);
				}
				else
				{
					current = FindObject(owner.gameObject, fieldPath[i]).components.Find(component => component.GetType().GetField(fieldPath[fieldPath.Length - 1]) != null);
				}
			}
			FieldInfo field = current.GetType().GetField(fieldPath[fieldPath.Length - 1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (field.FieldType != typeof(GameObject))
			{
				field.SetValue(current, Engine.ConvertArgument(prefabPath, field.FieldType));
				return;
			}
			// The field's empty child, made for it when the object was built, is dropped.
			((GameObject)field.GetValue(current)).transform.parent = null;
			field.SetValue(current, Resources.Load(prefabPath));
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
