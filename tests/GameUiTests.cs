// Tutorial, settings, clothes menu toggle, full screen, initialise, exit, other games, Escape:
// the game scene's menus and popups, driven from the start through the host's commands.
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class GameUiTests : Harness
	{
		static string SpriteOf(string name) => Find(name).GetComponent<Image>().sprite?.name;
		static float Y(string name) => Find(name).transform.localPosition.y;
		static AudioSource Music => Singleton.instance.GetComponent<AudioSource>();
		static string Page => Find("GO_WindowTutorial").GetComponent<TutorialController>().Txt_Page.text;   // the save window has a Txt_Page too

		[Fact]
		public void TutorialShowsTenPagesAndClosingResumesTime()
		{
			ToGame();
			Run("click GameController OnClickMenu", "click GameController OnClickTutorial", "wait 0.1");
			Assert.False(Find("GO_SubMenu").activeSelf);
			Assert.True(Find("GO_WindowTutorial").activeSelf);
			// Time stays stopped while the tutorial is open, and closing it brings the scale back
			// to 1.
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal("1 / 10", Page);
			Assert.Equal("T1", SpriteOf("Img_Capture"));
			// Each page from 2 to 10 shows its own number and the capture sprite "T" plus that
			// number.
			for (int page = 2; page <= 10; page++)
			{
				Run("click GO_WindowTutorial OnClickNext");
				Assert.Equal(page + " / 10", Page);
				Assert.Equal("T" + page, SpriteOf("Img_Capture"));
			}
			Assert.Equal("[ Screen Capture / Making a Movie ]", Text("Txt_Title"));

			Run("click GO_WindowTutorial OnClickClose", "wait 1");
			Assert.False(Find("GO_WindowTutorial").activeSelf);
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void TutorialStopsAtItsFirstAndLastPageAndReopensWhereItWasLeft()
		{
			ToGame();
			Run("click GameController OnClickTutorial", "wait 0.1", "click GO_WindowTutorial OnClickPrev");
			Assert.Equal("1 / 10", Page);
			Assert.Equal("T1", SpriteOf("Img_Capture"));
			Run("click GO_WindowTutorial OnClickNext");
			Assert.False(Find("GO_2").activeSelf);   // page 2 hides the second picture, page 1 shows it
			Run("click GO_WindowTutorial OnClickPrev");
			Assert.True(Find("GO_2").activeSelf);
			// Twelve clicks from page 1 would reach page 13, but paging stops at 10, and the
			// sprite stays at T10.
			for (int i = 0; i < 12; i++)
				Run("click GO_WindowTutorial OnClickNext");
			Assert.Equal("10 / 10", Page);
			Assert.Equal("T10", SpriteOf("Img_Capture"));
			Run("click GO_WindowTutorial OnClickPrev");
			Assert.Equal("9 / 10", Page);

			// Closing and reopening keeps page 9 rather than resetting to page 1.
			Run("click GO_WindowTutorial OnClickClose", "wait 1", "click GameController OnClickTutorial", "wait 0.1");
			Assert.Equal("9 / 10", Page);
			Assert.Equal("T9", SpriteOf("Img_Capture"));
		}

		[Fact]
		public void SettingsApplyTheVolumesAndTheLanguage()
		{
			ToGame();
			Run("click GameController OnClickMenu", "click GameController OnClickSetting", "wait 0.1");
			Assert.True(Find("GO_WindowSetting").activeSelf);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal("Music", Text("Txt_Music"));

			// Dropdown index 2 gives the Korean labels, and index 1 in the next test the Japanese
			// ones. The sliders act at once, without a save.
			Run("set S_MusicVolume 0.3", "set S_SoundVolume 0.6", "set D_Language 2");
			// The volumes are compared to 4 decimal places, since the values go through floats.
			Assert.Equal(0.3f, Music.volume, 4);
			Assert.Equal(0.6f, AudioListener.volume, 4);
			Assert.Equal("음악", Text("Txt_Music"));
			Assert.Equal("효과음", Text("Txt_Sound"));
			Assert.Equal("언어", Text("Txt_Language"));

			Run("click GO_WindowSetting OnClickClose", "wait 1");
			Assert.False(Find("GO_WindowSetting").activeSelf);
			Assert.Equal(1f, Time.timeScale);
			// The language reaches the sub-menu's labels too, not only the settings window.
			Run("click GameController OnClickMenu");
			Assert.Equal("셋팅", Text("Txt_Settings"));
		}

		[Fact]
		public void SettingsAreStillThereAndAppliedAfterARestart()
		{
			ToGame();
			Run("click GameController OnClickSetting", "wait 0.1", "set S_MusicVolume 0.25", "set S_SoundVolume 0.5", "set D_Language 1",
				"click GO_WindowSetting OnClickClose", "wait 1");

			Restart();
			// The saved volumes are applied at start-up, before the game scene is entered.
			Assert.Equal(0.25f, Music.volume, 4);
			Assert.Equal(0.5f, AudioListener.volume, 4);
			ToGame();
			Assert.Equal(0.25f, Music.volume, 4);
			Run("click GameController OnClickSetting", "wait 0.1");
			Assert.Equal(0.25f, Find("S_MusicVolume").GetComponent<Slider>().value, 4);
			Assert.Equal(0.5f, Find("S_SoundVolume").GetComponent<Slider>().value, 4);
			Assert.Equal(1, Find("D_Language").GetComponent<Dropdown>().value);
			Assert.Equal("音楽", Text("Txt_Music"));
			Run("click GO_WindowSetting OnClickClose", "wait 1", "click GameController OnClickMenu");
			Assert.Equal("セッティング", Text("Txt_Settings"));
			Run("click GameController OnClickTutorial", "wait 0.1");
			// The tutorial title follows the saved language as well.
			Assert.Equal("[ カテゴリとアイテム ]", Text("Txt_Title"));
		}

		[Fact]
		public void ToggleMenuHidesAndShowsTheClothesMenu()
		{
			ToGame();
			Sprite[] ui = Resources.LoadAll<Sprite>("UI/UI");
			Run("click GameController OnClickToggleMenu", "wait 1");
			Assert.False(Find("GO_MenuClothes").activeSelf);
			// Sprite 85 of the sheet marks the hidden clothes menu and sprite 84 the shown one, as
			// these two checks pin them.
			Assert.Equal(ui[85].name, SpriteOf("GO_ButtonToggle"));
			// Hiding the menu raises the stage from 155 to 30 and drops the category menu from
			// -290 to -580.
			Assert.Equal(30f, Y("GO_GameObjects"));
			Assert.Equal(-580f, Y("GO_MenuCategory"));

			Run("click GameController OnClickToggleMenu", "wait 1");
			Assert.True(Find("GO_MenuClothes").activeSelf);
			Assert.Equal(-495f, Y("GO_MenuClothes"));
			Assert.Equal(ui[84].name, SpriteOf("GO_ButtonToggle"));
			Assert.Equal(155f, Y("GO_GameObjects"));
			Assert.Equal(-290f, Y("GO_MenuCategory"));
		}

		[Fact]
		public void FullScreenMovesTheUiAwayAndCancelBringsItBack()
		{
			ToGame();
			string printed = Run("click GameController OnClickMenu", "click GameController OnClickFullScreen", "wait 1");
			Assert.Contains("Banner: hidden", printed);
			foreach (string hidden in new[] { "GO_SubMenu", "GO_ButtonDelete", "GO_ButtonMenu", "GO_ButtonToggle", "GO_ButtonMirror", "GO_MenuCategory", "GO_MenuClothes" })
				Assert.False(Find(hidden).activeSelf, hidden);
			foreach (string shown in new[] { "GO_ButtonFullScreenCancel", "GO_ButtonPicture", "GO_ButtonMovie" })
				Assert.True(Find(shown).activeSelf, shown);
			// Full screen puts the stage at 30, the same height as with the clothes menu hidden.
			Assert.Equal(30f, Y("GO_GameObjects"));

			printed = Run("click GameController OnClickFullScreenCancel", "wait 1");
			Assert.Contains("Banner: shown", printed);
			foreach (string shown in new[] { "GO_ButtonDelete", "GO_ButtonMenu", "GO_ButtonToggle", "GO_ButtonMirror", "GO_ButtonColor", "GO_MenuCategory", "GO_MenuClothes" })
				Assert.True(Find(shown).activeSelf, shown);
			foreach (string hidden in new[] { "GO_ButtonFullScreenCancel", "GO_ButtonPicture", "GO_ButtonMovie" })
				Assert.False(Find(hidden).activeSelf, hidden);
			Assert.Equal(155f, Y("GO_GameObjects"));
		}

		[Fact]
		public void MenuClicksDuringAMoveAreIgnoredAndFullScreenKeepsAHiddenMenuHidden()
		{
			ToGame();
			Sprite[] ui = Resources.LoadAll<Sprite>("UI/UI");
			// A second toggle while the menu is still moving out is ignored: it ends hidden.
			Run("click GameController OnClickToggleMenu", "wait 0.1", "click GameController OnClickToggleMenu", "wait 1");
			// Waiting 0.1 is shorter than the move, so the second toggle lands while the menu is
			// still moving.
			Assert.False(Find("GO_MenuClothes").activeSelf);
			Assert.Equal(ui[85].name, SpriteOf("GO_ButtonToggle"));

			// With the menu hidden the stage is already up: full screen doesn't move it, and leaving brings back the
			// category menu and the buttons where they were, the clothes menu staying hidden.
			Run("click GameController OnClickFullScreen", "wait 1");
			Assert.True(Find("GO_ButtonFullScreenCancel").activeSelf);
			Assert.False(Find("GO_MenuCategory").activeSelf);
			Run("click GameController OnClickFullScreenCancel", "wait 1");
			Assert.True(Find("GO_MenuCategory").activeSelf);
			Assert.Equal(-580f, Y("GO_MenuCategory"));
			// The toggle button comes back to -475, its place with the clothes menu hidden.
			Assert.Equal(-475f, Y("GO_ButtonToggle"));
			Assert.False(Find("GO_MenuClothes").activeSelf);
			Assert.Equal(30f, Y("GO_GameObjects"));
		}

		/// <summary>What a user sees of the look: the stage and the background (a worn part's scale z is 0 once placed, as Unity's Vector2 gives).</summary>
		string Look() => Regex.Replace(Run("show GO_GameObjects", "show GO_Background"), @" scale=\(1\.0, 1\.0, 0\.0\)", "");

		[Fact]
		public void InitialiseBringsTheCharacterBackToItsDefaultLook()
		{
			ToGame();
			string start = Look();
			Run("click GameController OnClickCategory 7", "click GameController OnClickPal 1", "click GameController OnClickCategory 5",
				"click GameController OnClickPal 1", "click GameController OnClickCategory 18", "click GameController OnClickMultiItems 0",
				"click GameController OnClickBackground 2", "wait 0.5");
			string dressed = Look();
			Assert.Contains("sprite=H0010", dressed);
			Assert.Contains("Image_EtcFront0", dressed);

			// Cancelled: nothing changes.
			Run("click GameController OnClickMenu", "click GameController OnClickInit", "wait 0.1");
			Assert.Equal("Any unsaved data will be deleted.\nDo you want to initialize?", Text("Txt_Info"));
			Run("click GO_WindowInfo OnClickClose", "wait 1");
			// Cancelling the question must leave the stage and background text exactly as they
			// were.
			Assert.Equal(dressed, Look());

			Run("click GameController OnClickMenu", "click GameController OnClickInit", "wait 0.1", "click GO_WindowInfo OnClickWarning", "wait 1");
			Assert.False(Find("GO_WindowInfo").activeSelf);
			Assert.Equal(1f, Time.timeScale);
			// Confirming brings back exactly the look taken before any clothes were chosen.
			Assert.Equal(start, Look());
		}

		[Fact]
		public void ExitReturnsToTheMainMenuWithItsMusic()
		{
			ToGame();
			Assert.Equal("Game", Music.clip.name);
			Run("click GameController OnClickMenu", "click GameController OnClickExit", "wait 0.1");
			Assert.Equal("Any unsaved data will be deleted.\nDo you want to exit the game?", Text("Txt_Info"));
			Run("click GO_WindowInfo OnClickClose", "wait 1");
			Assert.Equal("04.Game", Scene());

			Run("click GameController OnClickExit", "wait 0.1", "click GO_WindowInfo OnClickWarning", "wait 1");
			Assert.Equal("02.Main", Scene());
			Assert.Equal("Main", Music.clip.name);
			Assert.True(Music.isPlaying);
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void OtherGamesOpensTheStorePage()
		{
			ToGame();
			// Only the store page prefix is checked, not the id that follows it.
			Assert.Contains("OpenURL: https://play.google.com/store/apps/dev?id=", Run("click GameController OnClickMenu", "click GameController OnClickOtherGames"));
		}

		[Fact]
		public void EscapeClosesTheSubMenu()
		{
			ToGame();
			Run("click GameController OnClickMenu");
			Assert.True(Find("GO_SubMenu").activeSelf);
			Run("key Escape");
			Assert.False(Find("GO_SubMenu").activeSelf);
			Run("key Escape");   // with the sub-menu closed Escape opens nothing
			Assert.False(Find("GO_SubMenu").activeSelf);
		}

		[Fact]
		public void EscapeLeavesFullScreenAndClosesEachPopup()
		{
			ToGame();
			Run("click GameController OnClickFullScreen", "wait 1", "key Escape", "wait 1");
			Assert.False(Find("GO_ButtonFullScreenCancel").activeSelf);
			Assert.True(Find("GO_MenuCategory").activeSelf);
			Assert.Equal(155f, Y("GO_GameObjects"));

			// The window to check is picked from the command that opened it.
			foreach (string open in new[] { "OnClickSetting", "OnClickTutorial" })
			{
				string window = open == "OnClickSetting" ? "GO_WindowSetting" : "GO_WindowTutorial";
				Run("click GameController OnClickMenu", "click GameController " + open, "wait 0.1", "key Escape", "wait 1");
				Assert.False(Find(window).activeSelf, window);
				Assert.Equal(1f, Time.timeScale);
			}

			// The shop's buy question closes first, then the shop, and time runs again.
			Run("click GameController OnClickInApp", "click GO_WindowInApp OnClickInApp 1", "wait 0.1", "key Escape", "wait 1");
			// Escape closes only the topmost popup, leaving the shop open under it.
			Assert.False(Find("GO_WindowInAppBuy").activeSelf);
			Assert.True(Find("GO_WindowInApp").activeSelf);
			Run("key Escape", "wait 1");
			Assert.False(Find("GO_WindowInApp").activeSelf);
			Assert.Equal(1f, Time.timeScale);

			// Escape on a confirmation is a cancel: the exit doesn't happen.
			Run("click GameController OnClickMenu", "click GameController OnClickExit", "wait 0.1", "key Escape", "wait 1");
			Assert.False(Find("GO_WindowInfo").activeSelf);
			Assert.Equal("04.Game", Scene());
			Assert.Equal(1f, Time.timeScale);
		}
	}
}
