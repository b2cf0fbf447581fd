// Stand-in for Unity's event system (UnityEngine.EventSystems): EventSystem, EventTrigger with its entries, and the
// event data. There is no input module: the host fires pointer events at an object through ExecuteEvents, as
// Unity's input module would after its raycast. Not Unity's code: written from the game's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
	public enum EventTriggerType
	{
		PointerEnter, PointerExit, PointerDown, PointerUp, PointerClick, Drag, Drop, Scroll, UpdateSelected,
		Select, Deselect, Move, InitializePotentialDrag, BeginDrag, EndDrag, Submit, Cancel
	}

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem) { }
	}

	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
		public Vector2 pressPosition { get; set; }
	}

	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current { get; set; }

		/// <summary>How far (in pixels) the pointer must move before a drag begins; the host's drag follows it.</summary>
		public int pixelDragThreshold { get; set; } = 10;

		void OnEnable() { current = this; }

		void OnDisable()
		{
			if (current == this)
				current = null;
		}
	}

	/// <summary>Calls its entries whose eventID matches the event fired at its object.</summary>
	public class EventTrigger : MonoBehaviour
	{
		public class TriggerEvent : UnityEvent<BaseEventData> { }

		public class Entry
		{
			public EventTriggerType eventID = EventTriggerType.PointerClick;
			public TriggerEvent callback = new TriggerEvent();
		}

		public List<Entry> triggers = new List<Entry>();

		internal void Execute(EventTriggerType id, BaseEventData eventData)
		{
			foreach (Entry entry in triggers.ToArray())
				if (entry.eventID == id)
					entry.callback.Invoke(eventData);
		}

		protected internal override void OnCloned(Func<object, object> remap)
		{
			triggers = triggers.Select(e => new Entry { eventID = e.eventID, callback = e.callback.CopyFor<TriggerEvent>(remap) }).ToList();
		}
	}

	/// <summary>The host's way to fire an event at an object, as Unity's input module does.</summary>
	public static class ExecuteEvents
	{
		/// <summary>Runs the event on the active EventTriggers of the object; a handler's exception is logged, as in Unity.</summary>
		public static bool Execute(GameObject target, BaseEventData eventData, EventTriggerType id)
		{
			if (!target || !target.activeInHierarchy)
				return false;
			EventTrigger[] handlers = target.GetComponents<EventTrigger>().Where(t => t.isActiveAndEnabled).ToArray();
			foreach (EventTrigger handler in handlers)
			{
				try { handler.Execute(id, eventData); }
				catch (Exception e) { Debug.LogException(e); }
			}
			return handlers.Length > 0;
		}

		/// <summary>Fires the event at the object or, if it has no EventTrigger, at its nearest parent that has one; returns that object.</summary>
		public static GameObject ExecuteHierarchy(GameObject root, BaseEventData eventData, EventTriggerType id)
		{
			for (Transform t = root ? root.transform : null; t != null; t = t.parent)
				if (Execute(t.gameObject, eventData, id))
					return t.gameObject;
			return null;
		}
	}
}
