// The GIF recorder's API as its sample uses it, the screenshot-share API with its buttons and samples: the Samples
// scene from the start, its buttons pressed as a tap would press them.
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Host;
using TalroDor.SharingSystem;
using TalroDor.VSGIF;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class CaptureLibraryTests : CaptureHarness
	{
		[Fact]
		public void RecordPausesResetsAndSavesAsTheSampleShowsThenTheGifIsUploadedAndShared()
		{
			Program.Boot("Samples");
			GIFElement gif = Find("R_Movie").GetComponent<GIFElement>();
			GameObject rec = Find("BtnRec"), reset = Find("BtnReset"), save = Find("BtnSave");
			Run("wait 0.1");
			Assert.True(rec.activeSelf);
			Assert.False(reset.activeSelf || save.activeSelf);

			Run("click BtnRec", "wait 1");
			Assert.Equal("PAUSE", Text("BtnRecText"));
			Assert.True(reset.activeSelf && save.activeSelf);
			Assert.Equal(15, gif.m_Frames.Count);
			Run("click BtnRec", "wait 1");
			Assert.Equal("Continue to record", Text("BtnRecText"));
			Assert.Equal(15, gif.m_Frames.Count);
			Run("click BtnReset");
			Assert.Equal("Start Record", Text("BtnRecText"));
			Assert.False(reset.activeSelf || save.activeSelf);
			Assert.Empty(gif.m_Frames);

			Run("click BtnRec", "wait 2");
			RenderTexture[] frames = gif.m_Frames.ToArray();
			Run("click BtnSave");
			WaitUntil(() => !rec.activeSelf);
			// Each frame's render texture is let go once it is read into the GIF.
			Assert.All(frames, frame => Assert.True(frame == null));
			Assert.Contains("OnSavedGIFEvent - state = Saving", Output.ToString());
			Assert.Contains("OnSavedGIFEvent - state = Done", Output.ToString());
			Assert.False(reset.activeSelf || save.activeSelf);
			string movie = Directory.GetFiles(Application.dataPath, "*.gif").Single();
			Assert.Equal((30, 270, 480), Decode(movie));

			// The share uploads the movie, opens the network's page for its link, and the sample is back at its start.
			string printed = Run("click BtnShare", "wait 0.5");
			string id = GiphyUpload.Files.Single(f => f.Value.SequenceEqual(File.ReadAllBytes(movie))).Key;
			Assert.Contains("OpenURL: https://twitter.com/intent/tweet?url=https://giphy.com/gifs/" + id + "&text=", printed);
			Assert.True(rec.activeSelf);
			Assert.Equal("Start Record", Text("BtnRecText"));
			Assert.False(reset.activeSelf || save.activeSelf);
			string uploaded = null;
			gif.UploadGifToGiphy(url => uploaded = url);
			Run("wait 0.5");
			Assert.Equal("https://giphy.com/gifs/" + id, uploaded);
		}

		[Fact]
		public void TheSampleStartedAgainAnswersEachPressOnce()
		{
			Program.Boot("Samples");
			Program.Boot("Samples");
			string printed = Run("click BtnRec", "wait 0.1");
			Assert.Single(Regex.Matches(printed, "OnStartRecord"));
		}

		[Fact]
		public void TheShareButtonsAndSamplesMoveTheShareThroughItsStates()
		{
			Program.Boot("Samples");
			Button take = Find("BtnTakeScreenshot").GetComponent<Button>(), show = Find("BtnShowScreenshot").GetComponent<Button>(),
				hide = Find("BtnHideScreenshotIcon").GetComponent<Button>();
			VSSHARE.DOHideScreenshotIcon();
			Run("wait 0.1");
			Assert.Equal("Animation - button share is closed", Text("TextEventAnimation"));
			Assert.True(take.interactable);
			Assert.False(hide.interactable);

			// Closed → icon: a screenshot is taken.
			Assert.Contains("Screenshot taken!!", Run("click BtnTakeScreenshot", "wait 0.1"));
			Assert.Equal("Animation - button share is icon", Text("TextEventAnimation"));
			Assert.True(VSSHARE.HasScreenshot);
			Assert.False(take.interactable || show.interactable);
			Assert.True(hide.interactable);

			// Icon → closed → share window, through the hide and show buttons.
			Run("click BtnHideScreenshotIcon", "wait 0.1");
			Assert.Equal("Animation - button share is closed", Text("TextEventAnimation"));
			Assert.True(show.interactable);
			Assert.Contains("succefully opened screenshot", Run("click BtnShowScreenshot", "wait 0.1"));
			Assert.Equal("Animation - button share is share window", Text("TextEventAnimation"));
			Assert.False(take.interactable || show.interactable || hide.interactable);

			// The samples: one shares a new screenshot with its own text (the window closes), the other opens it.
			string printed = Run("click TakeAndSend OnClicked", "wait 0.1");
			Assert.Contains("Share (Native): YOUR TEXT HERE [" + Path.Combine(DataFolder, "screenshot.png") + "]", printed);
			Assert.Equal("Animation - button share is closed", Text("TextEventAnimation"));
			Run("click TakeAndShow OnClicked", "wait 0.1");
			Assert.Equal(ButtonShareState.isShareWindow, VSSHARE.GetButtonShareState());
			Assert.Equal("Animation - button share is share window", Text("TextEventAnimation"));

			// A sample pressed again keeps one subscription: each screenshot is shared, or opened, as often as after the first press.
			int Shares(string shared) => shared.Split("Share (Native): Save / Load").Length - 1;
			int first = Shares(Run("click TakeAndSend DOShowCUSTOMERShareImage", "wait 0.1"));
			Assert.True(first > 0);
			Assert.Equal(first, Shares(Run("click TakeAndSend DOShowCUSTOMERShareImage", "wait 0.1")));

			int opened = 0;
			VSSHARE.OnButtonShareIsShareWindowHandler count = () => opened++;
			VSSHARE.OnButtonShareIsShareWindow += count;
			Run("click TakeAndShow TakeScreenshotVariant01", "wait 0.1");
			first = opened;
			Run("click TakeAndShow TakeScreenshotVariant01", "wait 0.1");
			VSSHARE.OnButtonShareIsShareWindow -= count;
			Assert.Equal(first, opened - first);

			// A share's handlers go with its screenshot: a later button shares its own screenshot once.
			Run("click TakeAndSend DOShowStoreSearchAndShareImage", "wait 0.1", "click TakeAndSend DOShowQUITAndShareImage", "wait 0.1");
			Assert.Equal(1, Shares(Run("click TakeAndSend DOShowCUSTOMERShareImage", "wait 0.1")));
		}
	}
}
