// The GIF recorder's API as its sample uses it, the screenshot-share API with its buttons and samples: the scripts
// are built on objects as their sample scenes would hold them, and pressed as their buttons would press them.
using System.IO;
using System.Linq;
using TalroDor.SharingSystem;
using TalroDor.VSGIF;
using TalroDor.VSGIF.Exemple;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Record = TalroDor.VSGIF.Record;

namespace Tests
{
	public class CaptureLibraryTests : CaptureHarness
	{
		[Fact]
		public void RecordPausesResetsAndSavesAsTheSampleShowsThenTheGifIsUploadedAndShared()
		{
			ToGame();
			GIFElement gif = Find("R_Movie").GetComponent<GIFElement>();
			Find("R_Movie").GetComponent<Recorder>().enabled = true;
			GameObject rec = null, reset = null, save = null;
			Text label = null;
			Engine.Build(() =>
			{
				var sample = new GameObject("Exemple").AddComponent<Exemple>();
				sample.BtnRec = rec = new GameObject("BtnRec");
				sample.BtnRecText = label = new GameObject("BtnRecText", typeof(Text)).GetComponent<Text>();
				sample.BtnReset = reset = new GameObject("BtnReset");
				sample.BtnSave = save = new GameObject("BtnSave");
			});
			Run("wait 0.1");
			Assert.True(rec.activeSelf);
			Assert.False(reset.activeSelf || save.activeSelf);

			Record.DORec();
			Run("wait 1");
			Assert.Equal("PAUSE", label.text);
			Assert.True(reset.activeSelf && save.activeSelf);
			Assert.Equal(15, gif.m_Frames.Count);
			Record.DORec();
			Run("wait 1");
			Assert.Equal("Continue to record", label.text);
			Assert.Equal(15, gif.m_Frames.Count);
			Record.DOReset();
			Assert.Equal("Start Record", label.text);
			Assert.False(reset.activeSelf || save.activeSelf);
			Assert.Empty(gif.m_Frames);

			Record.DORec();
			Run("wait 2");
			Record.DOSave();
			WaitUntil(() => !rec.activeSelf);
			Assert.Contains("OnSavedGIFEvent - state = Saving", Output.ToString());
			Assert.Contains("OnSavedGIFEvent - state = Done", Output.ToString());
			Assert.False(reset.activeSelf || save.activeSelf);
			string movie = Directory.GetFiles(Application.dataPath, "*.gif").Single();
			Assert.Equal((30, 270, 480), Decode(movie));

			gif.ShareGIF(JALHMEKHCPM.Twitter);
			string printed = Run("wait 0.5");
			string id = GiphyUpload.Files.Single(f => f.Value.SequenceEqual(File.ReadAllBytes(movie))).Key;
			Assert.Contains("OpenURL: https://twitter.com/intent/tweet?url=https://giphy.com/gifs/" + id + "&text=", printed);
			string uploaded = null;
			gif.UploadGifToGiphy(url => uploaded = url);
			Run("wait 0.5");
			Assert.Equal("https://giphy.com/gifs/" + id, uploaded);
		}

		[Fact]
		public void TheShareButtonsAndSamplesMoveTheShareThroughItsStates()
		{
			Button take = null, show = null, hide = null;
			Text status = null;
			Engine.Build(() =>
			{
				new GameObject("VSSHARE", typeof(VSSHARE));
				take = new GameObject("BtnTakeScreenshot", typeof(Button), typeof(BtnTakeScreenshot)).GetComponent<Button>();
				show = new GameObject("BtnShowScreenshot", typeof(Button), typeof(BtnShowScreenshot)).GetComponent<Button>();
				hide = new GameObject("BtnHideScreenshotIcon", typeof(Button), typeof(BtnHideScreenshotIcon)).GetComponent<Button>();
				status = new GameObject("TextEventAnimation", typeof(Text), typeof(TextEventAnimation)).GetComponent<Text>();
				new GameObject("TakeAndShow", typeof(TakeAndShowScreenshotFromScript));
				new GameObject("TakeAndSend", typeof(TakeAndSendScreenshotFromScript));
			});
			VSSHARE.DOHideScreenshotIcon();
			Run("wait 0.1");
			Assert.Equal("Animation - button share is closed", status.text);
			Assert.True(take.interactable);
			Assert.False(hide.interactable);

			// Closed → icon: a screenshot is taken.
			take.onClick.Invoke();
			Assert.Contains("Screenshot taken!!", Run("wait 0.1"));
			Assert.Equal("Animation - button share is icon", status.text);
			Assert.True(VSSHARE.HasScreenshot);
			Assert.False(take.interactable || show.interactable);
			Assert.True(hide.interactable);

			// Icon → closed → share window, through the hide and show buttons.
			hide.onClick.Invoke();
			Run("wait 0.1");
			Assert.Equal("Animation - button share is closed", status.text);
			Assert.True(show.interactable);
			show.onClick.Invoke();
			Run("wait 0.1");
			Assert.Contains("succefully opened screenshot", Output.ToString());
			Assert.Equal("Animation - button share is share window", status.text);
			Assert.False(take.interactable || show.interactable || hide.interactable);

			// The samples: one shares a new screenshot with its own text (the window closes), the other opens it.
			string printed = Run("click TakeAndSend OnClicked", "wait 0.1");
			Assert.Contains("Share (Native): YOUR TEXT HERE [" + Path.Combine(DataFolder, "screenshot.png") + "]", printed);
			Assert.Equal("Animation - button share is closed", status.text);
			Run("click TakeAndShow OnClicked", "wait 0.1");
			Assert.Equal(ButtonShareState.isShareWindow, VSSHARE.GetButtonShareState());
			Assert.Equal("Animation - button share is share window", status.text);
		}
	}
}
