// Stand-in for Unity's UI package (UnityEngine.UI) and events (UnityEngine.Events): components that keep
// their state (sprite, text, colour, value) so that a user can see it through the host's "show" command.
// Not Unity's code: written from the game's calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase
	{
		List<Delegate> calls = new List<Delegate>();

		internal void Add(Delegate call) { calls.Add(call); }
		internal Delegate[] Calls() { return calls.ToArray(); }

		/// <summary>The copy a clone made by Instantiate gets: a listener on an object of the copied hierarchy calls that object's copy.</summary>
		internal T CopyFor<T>(Func<object, object> remap) where T : UnityEventBase
		{
			var copy = (T)MemberwiseClone();
			((UnityEventBase)copy).calls = calls.Select(d =>
			{
				object target = remap(d.Target);
				return ReferenceEquals(target, d.Target) ? d : Delegate.CreateDelegate(d.GetType(), target, d.Method);
			}).ToList();
			return copy;
		}
	}

	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { Add(call); }
		public void Invoke() { foreach (UnityAction a in Calls()) a(); }
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { Add(call); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in Calls()) a(arg0); }
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Image : Graphic
	{
		public enum Type { Simple, Sliced, Tiled, Filled }

		public Sprite sprite { get; set; }
		public Type type { get; set; }
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		protected internal override void OnCloned(Func<object, object> remap)
		{
			onClick = onClick.CopyFor<ButtonClickedEvent>(remap);
		}
	}

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }

		float current;

		public SliderEvent onValueChanged { get; set; } = new SliderEvent();

		public float value
		{
			get { return current; }
			set
			{
				float v = Mathf.Clamp01(value);
				if (v == current)
					return;
				current = v;
				onValueChanged.Invoke(v);
			}
		}

		protected internal override void OnCloned(Func<object, object> remap)
		{
			onValueChanged = onValueChanged.CopyFor<SliderEvent>(remap);
		}
	}

	public class Dropdown : Selectable
	{
		public class DropdownEvent : UnityEvent<int> { }

		int current;

		public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

		public int value
		{
			get { return current; }
			set
			{
				if (value == current)
					return;
				current = value;
				onValueChanged.Invoke(value);
			}
		}

		protected internal override void OnCloned(Func<object, object> remap)
		{
			onValueChanged = onValueChanged.CopyFor<DropdownEvent>(remap);
		}
	}

	/// <summary>Shows its text in textComponent (a child Text); the host types into it.</summary>
	public class InputField : Selectable
	{
		string current = "";

		public Text textComponent { get; set; }

		public string text
		{
			get { return current; }
			set
			{
				current = value ?? "";
				if (textComponent != null)
					textComponent.text = current;
			}
		}

		/// <summary>Takes the focus, so that typing goes here: the host types into the field it names.</summary>
		public void ActivateInputField()
		{
		}
	}

	public class RawImage : Graphic
	{
		public Texture texture { get; set; }
	}

	public class ScrollRect : MonoBehaviour
	{
		public RectTransform content { get; set; }
		public bool inertia { get; set; } = true;
	}
}

namespace UnityEngine
{
	public class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
	}
}
