// Stand-in for the Unity engine's services: Time, Input, Application, Screen, PlayerPrefs, Debug, Resources,
// JsonUtility, SceneManager, audio and Animator. Not Unity's code: a plain stand-in, written from what the game's scripts
// call. The data folder is a setting (PERSISTENT_DATA_PATH), the Resources folder lies beside the program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Each frame of the stand-in lasts a fixed 1/60 s of unscaled time.</summary>
		public const float frameDuration = 1f / 60f;

		public static float timeScale { get; set; } = 1f;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }

		internal static void Advance()
		{
			frameCount++;
			unscaledDeltaTime = frameDuration;
			deltaTime = frameDuration * timeScale;
			time += deltaTime;
		}

		internal static void ResetClock()
		{
			timeScale = 1f;
			deltaTime = unscaledDeltaTime = time = 0f;
			frameCount = 0;
		}
	}

	public enum KeyCode { Escape = 27, LeftBracket = 91, D = 100, R = 114 }

	public static class Input
	{
		static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		/// <summary>The pointer, in screen pixels; the host moves it.</summary>
		public static Vector3 mousePosition { get; set; }
		public static bool multiTouchEnabled { get; set; } = true;

		/// <summary>Host: the key goes down in the next frame.</summary>
		public static void PressKey(KeyCode key)
		{
			pending.Add(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		internal static void BeginFrame()
		{
			down.Clear();
			down.UnionWith(pending);
			pending.Clear();
		}

		internal static void Reset()
		{
			pending.Clear();
			down.Clear();
		}
	}

	public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11, LinuxEditor = 16 }

	public enum SystemLanguage { English = 10, Japanese = 22, Korean = 23 }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork = 2 }

	public static class Application
	{
		/// <summary>The game runs as in the editor's play mode on a desktop.</summary>
		public static bool isEditor { get { return true; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxEditor; } }
		public static string identifier { get { return "com.example.dressup"; } }
		public static int targetFrameRate { get; set; } = -1;
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		/// <summary>The save folder: the PERSISTENT_DATA_PATH setting, else PersistentData in the working folder.</summary>
		public static string persistentDataPath
		{
			get { return Folder("PERSISTENT_DATA_PATH", "PersistentData"); }
		}

		/// <summary>The data folder: the DATA_PATH setting, else Data in the working folder.</summary>
		public static string dataPath
		{
			get { return Folder("DATA_PATH", "Data"); }
		}

		static string Folder(string setting, string fallback)
		{
			string path = Environment.GetEnvironmentVariable(setting);
			path = Path.GetFullPath(string.IsNullOrEmpty(path) ? fallback : path);
			Directory.CreateDirectory(path);
			return path;
		}

		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "ko": return SystemLanguage.Korean;
					case "ja": return SystemLanguage.Japanese;
					default: return SystemLanguage.English;
				}
			}
		}

		/// <summary>No browser here: the URL is printed.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1, SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width { get; set; } = 720;
		public static int height { get; set; } = 1280;
		public static float dpi { get { return 320f; } }
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; } = 1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogException(Exception e) { Engine.Report(e); }
	}

	/// <summary>One store, kept in a file under persistentDataPath; ObscuredPrefs uses the same store.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Dictionary<string, JsonElement> Store
		{
			get
			{
				string file = FilePath;
				if (values == null || loadedFrom != file)
				{
					values = File.Exists(file)
						? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file))
						: new Dictionary<string, JsonElement>();
					loadedFrom = file;
				}
				return values;
			}
		}

		/// <summary>Forgets what is in memory (unsaved changes are lost, as when the program is killed).</summary>
		public static void Reload() { values = null; }

		static void Set<T>(string key, T value) { Store[key] = JsonSerializer.SerializeToElement(value); }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Store.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Store.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Store.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
		}

		public static void Save()
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Store));
		}
	}

	public static class JsonUtility
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, options);
		}
	}

	/// <summary>Reads the Resources folder beside the program; the host registers the prefabs a scene would ship.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
		static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();

		public static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		/// <summary>Host: makes an object (a prefab) loadable under a path.</summary>
		public static void Register(string path, Object obj)
		{
			registered[path] = obj;
		}

		public static Object Load(string path)
		{
			return Load<Object>(path);
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		public static Object Load(string path, Type type)
		{
			if (registered.TryGetValue(path, out Object obj))
				return type.IsInstanceOfType(obj) ? obj : null;
			if (cache.TryGetValue((path, type), out obj))
				return obj;
			obj = Read(path, type);
			if (obj != null)
			{
				obj.name = Path.GetFileName(path);
				cache[(path, type)] = obj;
			}
			return obj;
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			string sheet = Path.Combine(Root, path + ".sheet");
			if (!File.Exists(sheet))
				return new T[0];
			return File.ReadAllLines(sheet).Where(l => l.Trim().Length > 0)
				.Select(l => (T)Load(path + "/" + l.Trim(), typeof(T))).Where(o => o != null).ToArray();
		}

		static Object Read(string path, Type type)
		{
			string file = Path.Combine(Root, path);
			string dir = Path.GetDirectoryName(file);
			string found = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(file) + ".*").FirstOrDefault() : null;
			bool listed = File.Exists(dir + ".sheet") && File.ReadAllLines(dir + ".sheet").Any(l => l.Trim() == Path.GetFileName(file));
			if (found == null && !listed)
				return null;
			if (found != null && found.EndsWith(".json"))
			{
				if (type == typeof(Object))
					return null;
				return (Object)JsonSerializer.Deserialize(File.ReadAllText(found), type, new JsonSerializerOptions { IncludeFields = true });
			}
			if (type == typeof(Object) || type == typeof(Sprite))
				return Sprite.Placeholder();
			if (type == typeof(Texture2D))
				return new Texture2D(1, 1);
			if (type == typeof(AudioClip))
				return new AudioClip();
			if (type == typeof(RuntimeAnimatorController))
				return new RuntimeAnimatorController();
			return null;
		}
	}

	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}

	/// <summary>Keeps the clip, volume and playing state; nothing is heard.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool ignoreListenerVolume { get; set; }
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class RuntimeAnimatorController : Object { }

	/// <summary>Keeps its controller; nothing is animated, but the Image beside it shows the clip's frame: a sprite named after the controller.</summary>
	public class Animator : Behaviour
	{
		RuntimeAnimatorController controller;

		public RuntimeAnimatorController runtimeAnimatorController
		{
			get { return controller; }
			set
			{
				controller = value;
				UI.Image image = GetComponent<UI.Image>();
				if (value != null && image != null)
				{
					image.sprite = Sprite.Placeholder();
					image.sprite.name = value.name;
				}
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public Scene(string name) { this.name = name; }
		public string name { get; }
	}

	/// <summary>Scenes are built by builders the host registers; DontDestroyOnLoad objects survive a switch.</summary>
	public static class SceneManager
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static string activeSceneName = "";

		public static void RegisterScene(string name, Action builder)
		{
			builders[name] = builder;
		}

		public static Scene GetActiveScene()
		{
			return new Scene(activeSceneName);
		}

		public static void LoadScene(string name)
		{
			loads.Add(new AsyncOperation { sceneName = name, progress = 0.9f });
		}

		public static AsyncOperation LoadSceneAsync(string name)
		{
			var op = new AsyncOperation { sceneName = name };
			loads.Add(op);
			return op;
		}

		internal static void Reset()
		{
			loads.Clear();
			activeSceneName = "";
		}

		/// <summary>At the end of a frame: async loads advance by a quarter up to 0.9, and a load allowed to activate switches the scene.</summary>
		internal static void ProcessLoads()
		{
			foreach (AsyncOperation op in loads.ToList())
			{
				if (!loads.Contains(op))
					continue;
				if (op.progress < 0.9f)
				{
					op.progress = Math.Min(0.9f, op.progress + 0.25f);
					continue;
				}
				if (!op.allowSceneActivation)
					continue;
				loads.Remove(op);
				Switch(op.sceneName);
				op.progress = 1f;
				op.isDone = true;
			}
		}

		/// <summary>Destroys the current scene's objects (but DontDestroyOnLoad ones) and builds the named scene.</summary>
		public static void Switch(string name)
		{
			if (!builders.TryGetValue(name, out Action builder))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (GameObject go in Engine.LiveObjects().Where(g => g.transform.parent == null && !g.dontDestroyOnLoad).ToList())
				Engine.DestroyNow(go);
			activeSceneName = name;
			Engine.Build(builder);
		}
	}
}
