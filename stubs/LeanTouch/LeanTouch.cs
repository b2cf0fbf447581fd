// Stand-in for the touch library (Lean.Touch): the list of fingers on the screen and their movement. Nothing fills
// the list: the host's pointer reaches the game through the event system. Not the library's code: written from the
// game's calls.
using System.Collections.Generic;
using UnityEngine;

namespace Lean.Touch
{
	public class LeanFinger
	{
		/// <summary>How far the finger moved since the last frame, as on a screen of 200 dpi.</summary>
		public Vector2 ScaledDelta { get; set; }
	}

	public static class LeanTouch
	{
		/// <summary>The fingers held down.</summary>
		public static readonly List<LeanFinger> Fingers = new List<LeanFinger>();
	}
}
