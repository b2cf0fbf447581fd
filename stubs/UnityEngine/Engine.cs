// Stand-in for the Unity engine's player loop: the part of Unity that calls the scripts' message methods
// (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy), runs coroutines, destroys objects at
// the end of the frame and switches scenes. Not Unity's code: a plain stand-in driven by the host (host/Program.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return !predicate(); } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingOn;
		internal float resumeAt;
		internal int yieldedFrame;
		internal bool done;
	}

	/// <summary>Scene loading progress: holds at 0.9 while allowSceneActivation is false, as Unity does.</summary>
	public class AsyncOperation : YieldInstruction
	{
		internal string sceneName;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
	}

	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly Dictionary<(Type, string), MethodInfo> messageCache = new Dictionary<(Type, string), MethodInfo>();
		static int building;

		/// <summary>Exceptions thrown by scripts: logged as Unity logs them, and kept so that tests can see them.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		/// <summary>Called once a frame after the scripts' Update (tweens, touch).</summary>
		public static event Action PerFrame;

		/// <summary>Called at the end of each frame, before destroyed objects go (physics triggers).</summary>
		public static event Action EndOfFrame;

		/// <summary>Called by Reset, so that the stand-ins drop what they keep (running tweens).</summary>
		public static event Action Resetting;

		/// <summary>Forgets every object, coroutine and scene: a fresh start of the program in the same process.</summary>
		public static void Reset()
		{
			objects.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			Errors.Clear();
			building = 0;
			Resetting?.Invoke();
			Time.ResetClock();
			Input.Reset();
			SceneManagement.SceneManager.Reset();
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		public static IEnumerable<GameObject> LiveObjects()
		{
			return objects.Where(g => !g.destroyed).ToList();
		}

		/// <summary>Runs a scene builder: the objects it makes get Awake and OnEnable once all are made, as when Unity loads a scene.</summary>
		public static void Build(Action builder)
		{
			int first = objects.Count;
			building++;
			try { builder(); }
			finally { building--; }
			foreach (GameObject go in objects.Skip(first).ToList())
				if (go.activeInHierarchy)
					Activate(go, false);
		}

		internal static MethodInfo FindMessage(Type type, string name)
		{
			if (messageCache.TryGetValue((type, name), out MethodInfo found))
				return found;
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
				if (found != null)
					break;
			}
			messageCache[(type, name)] = found;
			return found;
		}

		/// <summary>Calls a message method if the script has one; a method returning IEnumerator runs as a coroutine (Start, OnTrigger...).</summary>
		public static void Send(Component c, string message, params object[] args)
		{
			MethodInfo m = FindMessage(c.GetType(), message);
			if (m == null)
				return;
			try
			{
				object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
				if (result is IEnumerator routine && c is MonoBehaviour mb)
					StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		internal static void Report(Exception e)
		{
			Errors.Add(e);
			Console.Error.WriteLine(e);
		}

		static void Activate(GameObject go, bool includeChildren)
		{
			foreach (Component c in go.components.ToList())
			{
				if (c.destroyed || !go.activeInHierarchy)
					continue;
				if (c is MonoBehaviour mb)
				{
					if (!mb.awoken)
					{
						mb.awoken = true;
						Send(mb, "Awake");
					}
					if (mb.enabled && !mb.onEnableCalled && go.activeInHierarchy && !mb.destroyed)
					{
						mb.onEnableCalled = true;
						Send(mb, "OnEnable");
					}
				}
			}
			if (includeChildren)
				foreach (Transform child in go.transform.children.ToList())
					if (child.gameObject.activeSelf)
						Activate(child.gameObject, true);
		}

		static void Deactivate(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToList())
				if (child.gameObject.activeSelf)
					Deactivate(child.gameObject);
			foreach (Component c in go.components.ToList())
				if (c is MonoBehaviour mb)
				{
					StopAllCoroutines(mb);
					if (mb.onEnableCalled)
					{
						mb.onEnableCalled = false;
						Send(mb, "OnDisable");
					}
				}
		}

		internal static void HierarchyActivationChanged(GameObject go, bool nowActive)
		{
			if (building > 0)
				return;
			if (nowActive)
				Activate(go, true);
			else
				Deactivate(go);
		}

		internal static void ComponentAdded(Component c)
		{
			if (building == 0 && c.gameObject.activeInHierarchy)
				Activate(c.gameObject, false);
		}

		internal static void BehaviourEnabledChanged(Behaviour b)
		{
			if (building > 0 || !(b is MonoBehaviour mb) || !mb.gameObject.activeInHierarchy || !mb.awoken)
				return;
			if (mb.enabled && !mb.onEnableCalled)
			{
				mb.onEnableCalled = true;
				Send(mb, "OnEnable");
			}
			else if (!mb.enabled && mb.onEnableCalled)
			{
				mb.onEnableCalled = false;
				Send(mb, "OnDisable");
			}
		}

		// ---------------------------------------------------------------- coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
				return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopAllCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)owner)
					co.done = true;
		}

		static void Step(Coroutine co)
		{
			co.waitingOn = null;
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					co.done = true;
					Report(e);
					return;
				}
				if (!moved)
				{
					co.stack.Pop();
					if (co.stack.Count == 0)
						co.done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested && !(y is CustomYieldInstruction))
				{
					co.stack.Push(nested);
					continue;
				}
				co.waitingOn = y;
				co.yieldedFrame = Time.frameCount;
				if (y is WaitForSeconds w)
					co.resumeAt = Time.time + w.seconds;
				return;
			}
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object y = co.waitingOn;
			if (y is WaitForEndOfFrame)
				return endOfFrame;
			if (endOfFrame)
				return false;
			switch (y)
			{
				case WaitForSeconds _: return Time.time >= co.resumeAt;
				case CustomYieldInstruction c: return !c.keepWaiting;
				case AsyncOperation a: return a.isDone;
				case Coroutine other: return other.done;
				default: return co.yieldedFrame < Time.frameCount;
			}
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToList())
			{
				if (co.done || co.owner.destroyed)
					continue;
				if (Ready(co, endOfFrame))
					Step(co);
			}
			coroutines.RemoveAll(c => c.done || c.owner.destroyed);
		}

		// ---------------------------------------------------------------- the frame

		/// <summary>One frame: Start for new scripts, Update, coroutines, tweens, LateUpdate, end of frame, destroys, scene switch.</summary>
		public static void Frame()
		{
			Time.Advance();
			Input.BeginFrame();
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour mb in scripts)
				if (!mb.started && mb.isActiveAndEnabled && mb.awoken && !mb.destroyed)
				{
					mb.started = true;
					Send(mb, "Start");
				}
			foreach (MonoBehaviour mb in scripts)
				if (mb.started && mb.isActiveAndEnabled && !mb.destroyed)
					Send(mb, "Update");
			RunCoroutines(false);
			PerFrame?.Invoke();
			foreach (MonoBehaviour mb in scripts)
				if (mb.started && mb.isActiveAndEnabled && !mb.destroyed)
					Send(mb, "LateUpdate");
			RunCoroutines(true);
			EndOfFrame?.Invoke();
			FlushDestroyQueue();
			SceneManagement.SceneManager.ProcessLoads();
		}

		/// <summary>Runs frames for that many seconds of unscaled time.</summary>
		public static void RunSeconds(float seconds)
		{
			for (int i = Math.Max(1, (int)Math.Ceiling(seconds / Time.frameDuration)); i > 0; i--)
				Frame();
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.Where(g => !g.destroyed).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		// ---------------------------------------------------------------- destroy

		internal static void QueueDestroy(Object obj)
		{
			if (!destroyQueue.Contains(obj))
				destroyQueue.Add(obj);
		}

		static void FlushDestroyQueue()
		{
			while (destroyQueue.Count > 0)
			{
				Object obj = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				DestroyNow(obj);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy)
					Deactivate(go);
				DestroyTree(go);
				go.transform.parent?.children.Remove(go.transform);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb)
				{
					StopAllCoroutines(mb);
					if (mb.onEnableCalled)
					{
						mb.onEnableCalled = false;
						Send(mb, "OnDisable");
					}
					if (mb.awoken)
						Send(mb, "OnDestroy");
				}
				// Nothing here refuses a Transform; Unity will not destroy a Transform component
				// and logs an error instead.
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else
				obj.destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToList())
				DestroyTree(child.gameObject);
			foreach (Component c in go.components.ToList())
			{
				if (c is MonoBehaviour mb && mb.awoken)
					Send(mb, "OnDestroy");
				c.destroyed = true;
			}
			go.destroyed = true;
			objects.Remove(go);
		}

		// ---------------------------------------------------------------- instantiate

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			var map = new Dictionary<object, object>();
			GameObject copy = CloneTree(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.sceneName = SceneManagement.SceneManager.activeSceneName;
			copy.dontDestroyOnLoad = false;
			foreach (KeyValuePair<object, object> pair in map.ToList())
				if (pair.Value is Component c && !(c is Transform))
					RemapFields(c, map);
			if (position.HasValue)
				copy.transform.localPosition = position.Value;
			if (rotation.HasValue)
				copy.transform.localRotation = rotation.Value;
			if (building == 0 && copy.activeInHierarchy)
				Activate(copy, true);
			return (Object)map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			copy.activeSelfValue = source.activeSelfValue;
			map[source] = copy;
			map[source.transform] = copy.transform;
			var st = (RectTransform)source.transform;
			var ct = (RectTransform)copy.transform;
			ct.localPosition = st.localPosition;
			ct.localScale = st.localScale;
			ct.localRotation = st.localRotation;
			ct.sizeDelta = st.sizeDelta;
			if (parent != null)
				ct.SetParent(parent, false);
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed)
					continue;
				// Every field is copied here, private and unserialized ones too, and the objects
				// those fields point at are shared. Unity's Instantiate gives unserialized fields
				// their defaults and deep-copies serializable class fields.
				var cc = (Component)MemberwiseCloneOf(c);
				cc.owner = copy;
				cc.destroyed = false;
				if (cc is MonoBehaviour mb)
				{
					mb.awoken = mb.started = mb.onEnableCalled = false;
				}
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, ct, map);
			return copy;
		}

		static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static object MemberwiseCloneOf(object o)
		{
			return memberwiseClone.Invoke(o, null);
		}

		static void RemapFields(Component c, Dictionary<object, object> map)
		{
			Func<object, object> remap = v => v != null && map.TryGetValue(v, out object m) ? m : v;
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.DeclaringType.Namespace == "UnityEngine" && f.DeclaringType.Assembly == typeof(Engine).Assembly && (f.Name == "awoken" || f.Name == "started" || f.Name == "onEnableCalled"))
						continue;
					object v = f.GetValue(c);
					// Only fields that hold an Object or a List<> are pointed at the copy; Unity
					// also remaps references kept in arrays and in nested serializable classes.
					if (v is Object)
						f.SetValue(c, remap(v));
					else if (v is IList list && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
					{
						var copy = (IList)Activator.CreateInstance(f.FieldType);
						foreach (object item in list)
							copy.Add(remap(item));
						f.SetValue(c, copy);
					}
				}
			c.OnCloned(remap);
		}
	}
}
