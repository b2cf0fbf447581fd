// Start + intro, main menu, loading, CubeSpawner: the scene flow from the start.
using System.Linq;
using Host;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class SceneFlowTests : Harness
	{
		/// <summary>
		/// Expects the intro scene; the tap only loads the main menu once the 0.5 s wait has
		/// passed.
		/// </summary>
		void ToMain()
		{
			Run("click IntroController CallbackShowLoading", "wait 0.5");
			Assert.Equal("02.Main", Scene());
		}

		[Fact]
		public void IntroPlaysMainMusicAndATapLoadsTheMainMenu()
		{
			Assert.Equal("01.Intro", Scene());
			AudioSource music = Singleton.instance.GetComponent<AudioSource>();
			Assert.True(music.isPlaying);
			Assert.Equal("Main", music.clip.name);
			Assert.False(Find("Txt_Loading").activeSelf);

			Run("click IntroController CallbackShowLoading");
			Assert.True(Find("Txt_Loading").activeSelf);
			Run("wait 0.5");
			Assert.Equal("02.Main", Scene());
			// The same AudioSource object must survive the scene load, so the intro music keeps
			// playing rather than restarting.
			Assert.Same(music, Singleton.instance.GetComponent<AudioSource>());
			Assert.True(music.isPlaying);
		}

		[Fact]
		public void MainMenuShowsTheNoticeInTheSavedLanguageAndClosesIt()
		{
			ToMain();
			Assert.True(Find("GO_WindowNotice").activeSelf);
			Assert.StartsWith("★ 2.0 Update", Find("Txt_NoticeText").GetComponent<Text>().text);
			// The panel is only checked after a further 0.1 s, not on the frame the window
			// appears.
			Run("wait 0.1");
			Assert.True(Find("GO_PanelNotice").activeSelf);

			Run("click GO_WindowNotice OnClickClose", "wait 0.5");
			Assert.False(Find("GO_WindowNotice").activeSelf);
			Assert.False(Find("GO_PanelNotice").activeSelf);
			// Closing the notice must set time back to normal speed.
			Assert.Equal(1f, Time.timeScale);

			// Japanese saved: the notice comes back on the next start (Notice stays true until the game is entered), in Japanese,
			// and Escape closes it.
			ObscuredPrefs.SetInt("Language", Language.JP);
			// The language is saved before the restart so the new start reads it.
			Restart();
			ToMain();
			Assert.StartsWith("★ v.2.0.0", Find("Txt_NoticeText").GetComponent<Text>().text);
			Run("key Escape", "wait 0.5");
			Assert.False(Find("GO_WindowNotice").activeSelf);
		}

		[Fact]
		public void ReviewOpensTheStoreAndStartLoads()
		{
			ToMain();
			Run("click GO_WindowNotice OnClickClose", "wait 0.5");

			Run("click MainController OnClickReview", "wait 0.1");
			Assert.True(Find("GO_WindowReview").activeSelf);
			Assert.True(Find("GO_PanelReview").activeSelf);
			Assert.Contains("Thank you", Find("Txt_ReviewText").GetComponent<Text>().text);
			string printed = Run("click GO_WindowReview OnClickReview", "wait 0.5");
			Assert.Contains("OpenURL: market://details?id=", printed);
			Assert.False(Find("GO_WindowReview").activeSelf);

			// Closed without a review: no store.
			Run("click MainController OnClickReview");
			Assert.DoesNotContain("OpenURL", Run("click GO_WindowReview OnClickClose", "wait 0.5"));

			Run("click MainController OnClickStart");
			Assert.Equal("03.Loading", Scene());
		}

		[Fact]
		public void LoadingFillsTheBarThenOpensTheGame()
		{
			ToMain();
			Run("click MainController OnClickStart");
			Slider bar = Find("Sli_Loading").GetComponent<Slider>();
			float last = 0f;
			// Runs at least one frame, and the bar must never move backwards; once the scene
			// changes it must have reached exactly 1.
			do
			{
				Engine.Frame();
				Assert.True(bar.value >= last);
				last = bar.value;
			}
			while (Scene() == "03.Loading");
			Assert.Equal(1f, last);
			Assert.Equal("04.Game", Scene());
		}

		[Fact]
		public void CubeSpawnerSpawnsACloneEveryInterval()
		{
			Program.Boot("Samples");
			// Only objects named "Cube(Clone)" are counted, so the original cube is excluded; 1.1
			// s must give exactly two.
			Run("wait 1.1");
			Assert.Equal(2, Engine.LiveObjects().Count(g => g.name == "Cube(Clone)"));
		}
	}
}
