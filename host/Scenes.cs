// The scenes, as the engine would load them: each builder makes the GameObjects, components and field
// references that the scene holds. Art is blank (see Resources/).
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
	public static partial class Scenes
	{
		public static void Register()
		{
			SceneManager.RegisterScene("01.Intro", Intro);
			SceneManager.RegisterScene("02.Main", Main);
			SceneManager.RegisterScene("03.Loading", Loading);
			SceneManager.RegisterScene("04.Game", Game);
			SceneManager.RegisterScene("Samples", Samples);
		}

		/// <summary>Makes an object under a parent (null: a scene root).</summary>
		internal static GameObject Make(string name, Transform parent, params Type[] components)
		{
			var go = new GameObject(name, components);
			if (parent != null)
				go.transform.SetParent(parent, false);
			return go;
		}

		internal static T Make<T>(string name, Transform parent, params Type[] components) where T : Component
		{
			GameObject go = Make(name, parent, components);
			return go.GetComponent<T>() ?? go.AddComponent<T>();
		}

		/// <summary>The object with SoundsController and its five sources: click, bar, camera, delete, warning.</summary>
		internal static SoundsController Sounds()
		{
			return Make<SoundsController>("SC_Sounds", null, typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), typeof(AudioSource));
		}

		/// <summary>A popup window: hidden at load; shown by its open animation (WindowOpen) when enabled.</summary>
		internal static GameObject Window(string name, Transform parent, params Type[] components)
		{
			GameObject window = Make(name, parent, components);
			window.AddComponent<Image>();
			window.AddComponent<WindowOpen>();
			window.SetActive(false);
			return window;
		}

		static void Intro()
		{
			Make("Singleton", null, typeof(Singleton), typeof(AudioSource));
			Transform canvas = Make("Canvas", null).transform;
			var intro = Make<IntroController>("IntroController", canvas);
			intro.GO_LoadingText = Make<Text>("Txt_Loading", canvas).gameObject;
			intro.GO_LoadingText.GetComponent<Text>().text = "Loading...";
		}

		static void Main()
		{
			Sounds();
			Transform canvas = Make("Canvas", null).transform;
			Make<MainController>("MainController", canvas);
			Popup("GO_WindowNotice", canvas, typeof(NoticeController), false);
			Popup("GO_WindowReview", canvas, typeof(ReviewController), false);
			Wire();
		}

		static void Loading()
		{
			Transform canvas = Make("Canvas", null).transform;
			var loading = Make<LoadingController>("LoadingController", canvas);
			loading.Sli_Loading = Make<Slider>("Sli_Loading", canvas);
		}
	}
}
