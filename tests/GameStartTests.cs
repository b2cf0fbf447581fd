// Game start: 04.Game from the start, through the host's commands.
using System.Linq;
using Xunit;

namespace Tests
{
	public class GameStartTests : Harness
	{
		[Fact]
		public void GameLoadsTheCatalogueHidesTheWindowsShowsTheBannerAndTheTutorialOnce()
		{
			string printed = Run("click IntroController CallbackShowLoading", "wait 1", "click GO_WindowNotice OnClickClose",
				"click MainController OnClickStart", "wait 2");
			Assert.Equal("04.Game", Scene());
			// All 26 catalogue entries that hold a non-empty list must be loaded once the game
			// scene is up.
			Assert.Equal(26, Find("GameController").GetComponent<GameController>().PD_Data.Count(d => d != null && d.Llist.Count > 0));
			foreach (string window in new[] { "GO_WindowSetting", "GO_WindowInfo", "GO_WindowInApp", "GO_WindowInAppBuy", "GO_WindowColor", "GO_SaveLoad", "GO_TrashArea" })
				Assert.False(Find(window).activeSelf, window);
			Assert.Contains("Banner: shown", printed);
			Assert.True(Find("GO_WindowTutorial").activeSelf);
			Assert.Equal("1 / 10", Find("GO_WindowTutorial").GetComponent<TutorialController>().Txt_Page.text);

			// On the second start the notice is not closed and the tutorial stays hidden, because
			// both are shown only on the first start.
			Restart();
			Run("click IntroController CallbackShowLoading", "wait 1", "click MainController OnClickStart", "wait 2");
			Assert.Equal("04.Game", Scene());
			Assert.False(Find("GO_WindowTutorial").activeSelf);
		}
	}
}
