// Stand-in for the touch library (Lean.Touch): the fingers on the screen, fed by the pointer the host sets
// (Input.mousePosition, Input.pointerHeld). Not the library's code: written from the game's calls.
using System.Collections.Generic;
using UnityEngine;

namespace Lean.Touch
{
	public class LeanFinger
	{
		public Vector2 ScreenPosition, LastScreenPosition;

		public Vector2 ScreenDelta { get { return ScreenPosition - LastScreenPosition; } }

		/// <summary>The delta as on a screen of 200 dpi, so that it means the same on every device.</summary>
		public Vector2 ScaledDelta { get { return ScreenDelta * (200f / Screen.dpi); } }
	}

	public static class LeanTouch
	{
		/// <summary>The fingers held down: one while the host holds the pointer, none otherwise.</summary>
		public static readonly List<LeanFinger> Fingers = new List<LeanFinger>();

		static LeanTouch()
		{
			Engine.PerFrame += UpdateFingers;
			Engine.Resetting += Fingers.Clear;
		}

		/// <summary>Once a frame: the finger follows the pointer, its last position is where it was a frame ago.</summary>
		static void UpdateFingers()
		{
			if (!Input.pointerHeld)
			{
				Fingers.Clear();
				return;
			}
			Vector2 p = Input.mousePosition;
			if (Fingers.Count == 0)
				Fingers.Add(new LeanFinger { ScreenPosition = p, LastScreenPosition = p });
			Fingers[0].LastScreenPosition = Fingers[0].ScreenPosition;
			Fingers[0].ScreenPosition = p;
		}
	}
}
