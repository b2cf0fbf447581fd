// Samples, the scene of the two libraries inside the game, as their sample scenes hold them: the GIF recorder's
// (Exemple with its buttons, CubeSpawner's cubes to record, a share button) and the screenshot share's (its
// buttons, the texts that follow it and the two sample scripts). The start loads it when given its name.
using System;
using TalroDor.SharingSystem;
using TalroDor.VSGIF;
using TalroDor.VSGIF.Exemple;
using UnityEngine;
using UnityEngine.UI;
using Record = TalroDor.VSGIF.Record;

namespace Host
{
	public static partial class Scenes
	{
		static void Samples()
		{
			// The recorder on the camera, named as 04.Game's R_Movie. GIFElement hands a movie's file name to the game's
			// controller; no game runs here, so the controller lies on an inactive object.
			GameObject camera = Make("R_Movie", null, typeof(Camera), typeof(Recorder), typeof(GIFElement));
			camera.tag = "MainCamera";
			GIFElement gif = camera.GetComponent<GIFElement>();
			gif.gifSettings = new GIFSettings();
			gif.commonAppSettings = new CommonAppSettings();
			GameObject game = Make("GameController", null);
			game.SetActive(false);
			gif.GC_Controller = game.AddComponent<GameController>();

			// The cube that CubeSpawner clones, kept as a prefab is: out of the scene (under an inactive holder).
			Transform prefabs = Make("Prefabs", null).transform;
			prefabs.gameObject.SetActive(false);
			Make<CubeSpawner>("CubeSpawner", null).CubePrefab = Make("Cube", prefabs, typeof(Image)).transform;

			Transform canvas = Make("Canvas", null).transform;
			var sample = Make<Exemple>("Exemple", canvas);
			sample.BtnRec = SampleButton("BtnRec", canvas, Record.DORec);
			sample.BtnRecText = Make<Text>("BtnRecText", sample.BtnRec.transform);
			sample.BtnReset = SampleButton("BtnReset", canvas, Record.DOReset);
			sample.BtnSave = SampleButton("BtnSave", canvas, Record.DOSave);
			SampleButton("BtnShare", canvas, () => Record.DOShare(ShareNetwork.Twitter));

			// The share: VSSHARE with its screenshot element (the icon), the buttons that add their own listeners,
			// the texts and the samples that call it from script.
			Transform share = Make("VSSHARE", canvas, typeof(VSSHARE), typeof(CanvasGroup)).transform;
			var icon = Make<ScreenshotElement>("ScreenshotElement", share, typeof(Image), typeof(Button));
			icon.m_rect = (RectTransform)icon.transform;
			icon.parent = share.GetComponent<CanvasGroup>();
			icon.button = icon.GetComponent<Button>();
			icon.image = icon.GetComponent<Image>();
			icon.text = Make<Text>("Text", icon.transform);
			foreach (Type button in new[] { typeof(BtnTakeScreenshot), typeof(BtnShowScreenshot), typeof(BtnHideScreenshotIcon) })
				Make(button.Name, canvas, typeof(Image), typeof(Button), button);
			Make("TextEventAnimation", canvas, typeof(Text), typeof(TextEventAnimation));
			Make("TextToDisplayOnTheScreenshot", canvas, typeof(Text), typeof(TextToDisplayOnTheScreenshot));
			Make("TakeAndSend", canvas, typeof(TakeAndSendScreenshotFromScript));
			Make("TakeAndShow", canvas, typeof(TakeAndShowScreenshotFromScript));
		}

		/// <summary>A button whose onClick calls the sample's method, as the scene's button would.</summary>
		static GameObject SampleButton(string name, Transform parent, UnityEngine.Events.UnityAction call)
		{
			GameObject go = Make(name, parent, typeof(Image), typeof(Button));
			go.GetComponent<Button>().onClick.AddListener(call);
			return go;
		}
	}
}
