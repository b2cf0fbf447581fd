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
			SoundsController sounds = Sounds();
			Transform canvas = Make("Canvas", null).transform;
			var main = Make<MainController>("MainController", canvas);
			main.SC_Sounds = sounds;

			GameObject noticePanel = Make("GO_PanelNotice", canvas, typeof(Image));
			main.GO_WindowNotice = Window("GO_WindowNotice", canvas, typeof(NoticeController));
			var notice = main.GO_WindowNotice.GetComponent<NoticeController>();
			notice.SC_Sounds = sounds;
			notice.GO_Panel = noticePanel;
			notice.GO_Window = main.GO_WindowNotice;
			notice.Txt_NoticeText = Make<Text>("Txt_NoticeText", notice.transform);
			noticePanel.SetActive(false);

			GameObject reviewPanel = Make("GO_PanelReview", canvas, typeof(Image));
			main.GO_WindowReview = Window("GO_WindowReview", canvas, typeof(ReviewController));
			var review = main.GO_WindowReview.GetComponent<ReviewController>();
			review.SC_Sounds = sounds;
			review.GO_Panel = reviewPanel;
			review.GO_Window = main.GO_WindowReview;
			review.Txt_ReviewText = Make<Text>("Txt_ReviewText", review.transform);
			reviewPanel.SetActive(false);
		}

		static void Loading()
		{
			Transform canvas = Make("Canvas", null).transform;
			var loading = Make<LoadingController>("LoadingController", canvas);
			loading.Sli_Loading = Make<Slider>("Sli_Loading", canvas);
		}
	}
}
