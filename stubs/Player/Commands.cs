// Stand-in for a player's taps and typing: the typed commands (screen, open, send, input, call, wait, quit) run between frames.
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.StandIn;

namespace Player
{
	class Commands
	{
		readonly Action<double> wait;

		public Commands(Action<double> wait)
		{
			this.wait = wait;
		}

		/// <summary>Runs one command line; false for quit. A failing command is reported and the loop goes on.</summary>
		public bool Run(string line)
		{
			string[] words = line.Trim().Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				return true;
			}
			string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
			try
			{
				switch (words[0])
				{
					case "screen":
						Screen();
						break;
					case "open":
						Open(rest);
						break;
					case "send":
						Send(rest);
						break;
					case "input":
						Input(rest);
						break;
					case "call":
						Call(rest);
						break;
					case "wait":
						wait(double.Parse(rest, CultureInfo.InvariantCulture));
						break;
					case "quit":
						return false;
					default:
						Console.WriteLine("unknown command: " + words[0]);
						break;
				}
			}
			catch (Exception exception)
			{
				Console.WriteLine("failed: " + line);
				Console.Error.WriteLine(exception);
			}
			return true;
		}

		/// <summary>Each active top object as an indented tree of its active objects, with their scripts and what each widget holds.</summary>
		void Screen()
		{
			foreach (GameObject root in Engine.Roots)
			{
				if (root.activeSelf)
				{
					Print(root.transform, 0);
				}
			}
			Console.WriteLine("--");
		}

		void Print(Transform transform, int depth)
		{
			StringBuilder text = new StringBuilder();
			text.Append(' ', depth * 2).Append(transform.gameObject.name);
			foreach (MonoBehaviour script in transform.gameObject.GetComponents<MonoBehaviour>())
			{
				text.Append(' ').Append(Describe(script));
			}
			Console.WriteLine(text);
			for (int i = 0; i < transform.childCount; ++i)
			{
				Transform child = transform.GetChild(i);
				if (child.gameObject.activeSelf)
				{
					Print(child, depth + 1);
				}
			}
		}

		static string Describe(MonoBehaviour script)
		{
			switch (script)
			{
				case UILabel label:
					return "[label \"" + label.text + "\"]";
				case UISprite sprite:
					return "[sprite " + sprite.spriteName + "]";
				case UITexture texture:
					return "[texture " + (texture.mainTexture == null ? "none" : texture.mainTexture.name) + "]";
				case UIInput input:
					return "[input \"" + input.value + "\"]";
				case UIProgressBar bar:
					return "[value " + bar.value.ToString("0.##", CultureInfo.InvariantCulture) + "]";
				case UITextList list:
					return "[lines \"" + string.Join("\" \"", list.Lines) + "\"]";
				default:
					return "[" + script.GetType().Name + "]";
			}
		}

		/// <summary>open PREFABPATH: an instance of the prefab placeholder, as a scene would hold it.</summary>
		void Open(string path)
		{
			GameObject prefab = Resources.Load<GameObject>(path);
			if (prefab == null)
			{
				Console.WriteLine("no prefab " + path);
				return;
			}
			Console.WriteLine("opened " + UnityEngine.Object.Instantiate(prefab).name);
		}

		/// <summary>send OBJECT METHOD [ARG]: SendMessage to the active object found by name or path (a tap on a button wired to it).</summary>
		void Send(string rest)
		{
			string[] words = rest.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
			GameObject target = Find(words[0]);
			if (target == null)
			{
				return;
			}
			if (words.Length > 2)
			{
				target.SendMessage(words[1], words[2]);
			}
			else
			{
				target.SendMessage(words[1]);
			}
		}

		/// <summary>input OBJECT TEXT: types the text into the object's UIInput.</summary>
		void Input(string rest)
		{
			string[] words = rest.Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
			GameObject target = Find(words[0]);
			if (target == null)
			{
				return;
			}
			UIInput input = target.GetComponent<UIInput>();
			if (input == null)
			{
				Console.WriteLine("no input on " + words[0]);
				return;
			}
			input.value = words.Length > 1 ? words[1] : string.Empty;
		}

		static GameObject Find(string nameOrPath)
		{
			GameObject found = GameObject.Find(nameOrPath);
			if (found == null)
			{
				Console.WriteLine("no object " + nameOrPath);
			}
			return found;
		}

		/// <summary>
		/// call TYPE.METHOD [ARG | ARG ...]: a static method, by full or short type name in any loaded
		/// assembly, with text arguments ("|" between several): null, an enum name, a number or text,
		/// else the JSON of the parameter's type.
		/// </summary>
		void Call(string rest)
		{
			string[] words = rest.Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
			int dot = words[0].LastIndexOf('.');
			string typeName = words[0].Substring(0, dot);
			string methodName = words[0].Substring(dot + 1);
			string[] texts = words.Length > 1 ? words[1].Split('|') : new string[0];
			int parameterCount = texts.Length;

			MethodInfo method = null;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				foreach (Type type in assembly.GetTypes())
				{
					if ((type.FullName == typeName || type.Name == typeName) && method == null)
					{
						foreach (MethodInfo candidate in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						{
							if (candidate.Name == methodName && candidate.GetParameters().Length == parameterCount)
							{
								method = candidate;
							}
						}
					}
				}
			}
			if (method == null)
			{
				Console.WriteLine("no static method " + words[0] + " with " + parameterCount + " argument(s)");
				return;
			}
			object[] arguments = parameterCount == 0 ? null : new object[parameterCount];
			for (int i = 0; i < parameterCount; ++i)
			{
				arguments[i] = Argument(texts[i].Trim(), method.GetParameters()[i].ParameterType);
			}
			object result = method.Invoke(null, arguments);
			Console.WriteLine(method.ReturnType == typeof(void) ? "called " + words[0] : "called " + words[0] + ": " + result);
		}

		static object Argument(string text, Type type)
		{
			if (type.IsEnum)
			{
				return Enum.Parse(type, text, true);
			}
			if (text == "null" && type.IsValueType == false)
			{
				return null;
			}
			if (typeof(IConvertible).IsAssignableFrom(type))
			{
				return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
			}
			return gartaVel.Engine.Serialize.JsonSerializer.Deserialize(text, type);
		}
	}
}
