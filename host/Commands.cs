// The user's commands, as the host reads them from stdin; the tests drive the same commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Host
{
	public static class Commands
	{
		/// <summary>Runs one command line and the frames after it; false on quit.</summary>
		public static bool Execute(string line, TextWriter output)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return true;
			switch (words[0])
			{
				case "click":
					if (words.Length == 2)
						Press(Find(words[1], output), output);
					else
						Click(Find(words[1], output), words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null, output);
					Engine.Frame();
					break;
				case "key":
					Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
					Engine.Frame();
					break;
				case "type":
					InputField field = Find(words[1], output)?.GetComponentInChildren<InputField>();
					if (field != null)
						field.text = string.Join(" ", words.Skip(2));
					Engine.Frame();
					break;
				case "set":
					Set(Find(words[1], output), words[2]);
					Engine.Frame();
					break;
				case "drag":
					Drag(Find(words[1], output), new Vector3(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture)));
					break;
				case "wait":
					Engine.RunSeconds(float.Parse(words[1], CultureInfo.InvariantCulture));
					break;
				case "show":
					Show(words.Length > 1 ? words[1] : null, output);
					break;
				case "quit":
					return false;
				default:
					output.WriteLine("unknown command: " + words[0]);
					break;
			}
			return true;
		}

		/// <summary>Quitting: the scripts hear OnApplicationQuit and the prefs are saved, as Unity does.</summary>
		public static void Quit()
		{
			foreach (GameObject go in Engine.LiveObjects())
				foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
					Engine.Send(mb, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		static GameObject Find(string name, TextWriter output)
		{
			GameObject go = GameObject.Find(name);
			if (go == null)
				output.WriteLine("no active object: " + name);
			return go;
		}

		/// <summary>A button press: the public method of a component on the object, as the scene's button would call it.</summary>
		static void Click(GameObject go, string method, string arg, TextWriter output)
		{
			if (go == null)
				return;
			int argCount = arg == null ? 0 : 1;
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
			{
				MethodInfo m = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == argCount);
				if (m == null)
					continue;
				object[] args = null;
				try
				{
					if (argCount == 1)
						args = new[] { Convert(arg, m.GetParameters()[0].ParameterType) };
				}
				catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException)
				{
					output.WriteLine("not a " + m.GetParameters()[0].ParameterType.Name + ": " + arg);
					return;
				}
				try
				{
					m.Invoke(mb, args);
				}
				catch (TargetInvocationException e)
				{
					Debug.LogException(e.InnerException);
				}
				return;
			}
			output.WriteLine("no method " + method + " on " + go.name);
		}

		/// <summary>A tap on the object's Button: its onClick runs, if the button is interactable.</summary>
		static void Press(GameObject go, TextWriter output)
		{
			if (go == null)
				return;
			Button button = go.GetComponent<Button>();
			if (button == null)
				output.WriteLine("no button on " + go.name);
			else if (!button.interactable)
				output.WriteLine("not interactable: " + go.name);
			else
			{
				try
				{
					button.onClick.Invoke();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
		}

		/// <summary>
		/// A drag as the event system's input module reports it: pointer down on the object (at its collider's centre, else
		/// its position), the pointer moved to the target (screen pixels) over a few frames, with begin drag once it has
		/// moved the drag threshold and drag after that, then pointer up (and end drag). The object's EventTrigger, or its
		/// nearest parent's, hears them; the frames between let the trash's trigger hear the item.
		/// </summary>
		static void Drag(GameObject go, Vector3 to)
		{
			if (go == null || EventSystem.current == null)
				return;
			Collider2D collider = go.GetComponent<Collider2D>();
			Vector3 from = Camera.main.WorldToScreenPoint(go.transform.TransformPoint(collider != null ? collider.offset : Vector2.zero));
			from.z = 0;
			var data = new PointerEventData(EventSystem.current) { position = from, pressPosition = from };
			Input.mousePosition = from;
			ExecuteEvents.ExecuteHierarchy(go, data, EventTriggerType.PointerDown);
			Engine.Frame();
			bool dragging = false;
			for (int step = 1; step <= 10; step++)
			{
				Vector3 p = Vector3.Lerp(from, to, step / 10f);
				data.delta = p - (Vector3)data.position;
				data.position = p;
				Input.mousePosition = p;
				if (!dragging && (p - from).magnitude >= EventSystem.current.pixelDragThreshold)
				{
					dragging = true;
					ExecuteEvents.ExecuteHierarchy(go, data, EventTriggerType.BeginDrag);
				}
				if (dragging)
					ExecuteEvents.ExecuteHierarchy(go, data, EventTriggerType.Drag);
				Engine.Frame();
			}
			ExecuteEvents.ExecuteHierarchy(go, data, EventTriggerType.PointerUp);
			if (dragging)
				ExecuteEvents.ExecuteHierarchy(go, data, EventTriggerType.EndDrag);
			Engine.Frame();
		}

		/// <summary>A slider moved or a list's option picked: the Slider's or Dropdown's value set, so that its onValueChanged runs.</summary>
		static void Set(GameObject go, string value)
		{
			if (go?.GetComponent<Slider>() != null)
				go.GetComponent<Slider>().value = float.Parse(value, CultureInfo.InvariantCulture);
			if (go?.GetComponent<Dropdown>() != null)
				go.GetComponent<Dropdown>().value = int.Parse(value, CultureInfo.InvariantCulture);
		}

		static object Convert(string arg, Type type)
		{
			if (type == typeof(string))
				return arg;
			if (type.IsEnum)
				return Enum.Parse(type, arg);
			MethodInfo implicitFromInt = type.GetMethod("op_Implicit", new[] { typeof(int) });
			if (implicitFromInt != null)
				return implicitFromInt.Invoke(null, new object[] { int.Parse(arg, CultureInfo.InvariantCulture) });
			return System.Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
		}

		/// <summary>Prints the active objects under the named one (or every scene root): name, sprite, animator, text, colour, position.</summary>
		static void Show(string name, TextWriter output)
		{
			if (name != null)
			{
				GameObject go = Find(name, output);
				if (go != null)
					Show(go.transform, 0, output);
				return;
			}
			foreach (GameObject root in Engine.LiveObjects().Where(g => g.transform.parent == null && g.activeSelf))
				Show(root.transform, 0, output);
		}

		static void Show(Transform t, int depth, TextWriter output)
		{
			GameObject go = t.gameObject;
			string line = new string(' ', depth * 2) + go.name + " pos=" + t.localPosition;
			if (t.localScale != Vector3.one)
				line += " scale=" + t.localScale;
			Image image = go.GetComponent<Image>();
			if (image != null)
				line += " sprite=" + (image.sprite != null ? image.sprite.name : "none") + (image.color != Color.white ? " color=" + image.color : "");
			Animator animator = go.GetComponent<Animator>();
			if (animator != null && animator.runtimeAnimatorController != null)
				line += " animator=" + animator.runtimeAnimatorController.name;
			Text text = go.GetComponent<Text>();
			if (text != null)
				line += " text=\"" + text.text.Replace("\n", "\\n") + "\"" + (text.color != Color.white ? " color=" + text.color : "");
			Slider slider = go.GetComponent<Slider>();
			if (slider != null)
				line += " value=" + slider.value.ToString(CultureInfo.InvariantCulture);
			Dropdown dropdown = go.GetComponent<Dropdown>();
			if (dropdown != null)
				line += " value=" + dropdown.value;
			output.WriteLine(line);
			foreach (Transform child in t.children.ToList())
				if (child.gameObject.activeSelf)
					Show(child, depth + 1, output);
		}
	}
}
