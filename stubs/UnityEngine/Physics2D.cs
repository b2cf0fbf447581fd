// Stand-in for the Unity engine's camera and 2D physics: Camera (orthographic screen-to-world mapping),
// BoxCollider2D, Physics2D.RaycastAll over the colliders' world bounds, and the trigger messages
// (OnTriggerEnter2D/OnTriggerExit2D) sent at the end of each frame. Not Unity's code: written from the game's calls.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>An orthographic camera: orthographicSize is half the height of the view in world units.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Engine.LiveObjects().Where(g => g.activeInHierarchy && g.tag == "MainCamera").SelectMany(g => g.GetComponents<Camera>()).FirstOrDefault(c => c.enabled); }
		}

		float UnitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			float u = UnitsPerPixel;
			return new Vector3(c.x + (position.x - Screen.width / 2f) * u, c.y + (position.y - Screen.height / 2f) * u, c.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			float u = UnitsPerPixel;
			return new Vector3((position.x - c.x) / u + Screen.width / 2f, (position.y - c.y) / u + Screen.height / 2f, position.z - c.z);
		}
	}

	public abstract class Collider2D : Behaviour
	{
		static Collider2D()
		{
			Engine.EndOfFrame += Physics2D.SendTriggerMessages;
			Engine.Resetting += Physics2D.Forget;
		}

		public Vector2 offset { get; set; }
		public bool isTrigger { get; set; }

		/// <summary>World bounds: lower-left corner and size.</summary>
		internal abstract Rect WorldRect();

		internal bool Contains(Vector2 p)
		{
			Rect r = WorldRect();
			return p.x >= r.x && p.x <= r.x + r.width && p.y >= r.y && p.y <= r.y + r.height;
		}

		internal static bool Overlap(Rect a, Rect b)
		{
			return a.x < b.x + b.width && b.x < a.x + a.width && a.y < b.y + b.height && b.y < a.y + a.height;
		}
	}

	/// <summary>A box of the given size around the offset, both in the object's local units (scale applies, rotation does not).</summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1, 1);

		internal override Rect WorldRect()
		{
			Vector3 center = transform.TransformPoint(offset), s = transform.lossyScale;
			float w = System.Math.Abs(size.x * s.x), h = System.Math.Abs(size.y * s.y);
			return new Rect(center.x - w / 2f, center.y - h / 2f, w, h);
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public static class Physics2D
	{
		static List<(Collider2D, Collider2D)> touching = new List<(Collider2D, Collider2D)>();

		/// <summary>
		/// A ray of direction zero, the only one the game casts: every enabled collider (triggers too) whose bounds hold the
		/// point, in drawing order (hierarchy order), so the last hit is the one drawn on top.
		/// </summary>
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction)
		{
			return ActiveColliders().Where(c => c.Contains(origin)).Select(c => new RaycastHit2D { collider = c }).ToArray();
		}

		/// <summary>Enabled colliders of active objects, in drawing order: roots in creation order, then children in sibling order.</summary>
		static List<Collider2D> ActiveColliders()
		{
			var found = new List<Collider2D>();
			foreach (GameObject root in Engine.LiveObjects().Where(g => g.transform.parent == null))
				Collect(root, found);
			return found;
		}

		static void Collect(GameObject go, List<Collider2D> found)
		{
			if (!go.activeInHierarchy)
				return;
			found.AddRange(go.GetComponents<Collider2D>().Where(c => c.enabled));
			foreach (Transform child in go.transform.children)
				Collect(child.gameObject, found);
		}

		/// <summary>
		/// End of frame: a pair of overlapping colliders, one of them a trigger, that did not overlap before gets
		/// OnTriggerEnter2D on both objects' scripts; a pair that stopped overlapping (or lost a collider) gets OnTriggerExit2D.
		/// </summary>
		internal static void SendTriggerMessages()
		{
			List<Collider2D> all = ActiveColliders();
			Rect[] rects = all.Select(c => c.WorldRect()).ToArray();
			var now = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				if (all[i].isTrigger)
					for (int j = 0; j < all.Count; j++)
						if (j != i && !(all[j].isTrigger && j < i) && Collider2D.Overlap(rects[i], rects[j]))
							now.Add((all[i], all[j]));
			List<(Collider2D, Collider2D)> before = touching;
			touching = now;
			foreach ((Collider2D a, Collider2D b) in before)
				if (!Holds(now, a, b))
					Message(a, b, "OnTriggerExit2D");
			foreach ((Collider2D a, Collider2D b) in now)
				if (!Holds(before, a, b))
					Message(a, b, "OnTriggerEnter2D");
		}

		static bool Holds(List<(Collider2D, Collider2D)> pairs, Collider2D a, Collider2D b)
		{
			return pairs.Any(p => ReferenceEquals(p.Item1, a) && ReferenceEquals(p.Item2, b) || ReferenceEquals(p.Item1, b) && ReferenceEquals(p.Item2, a));
		}

		static void Message(Collider2D a, Collider2D b, string message)
		{
			foreach ((Collider2D self, Collider2D other) in new[] { (a, b), (b, a) })
				if (!self.destroyed && self.gameObject.activeInHierarchy)
					foreach (MonoBehaviour mb in self.GetComponents<MonoBehaviour>())
						Engine.Send(mb, message, other);
		}

		internal static void Forget()
		{
			touching.Clear();
		}
	}
}
