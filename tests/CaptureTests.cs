// Photo, GIF movie (and its failing save), share: the game's capture jobs from the start, through the host's commands.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using TalroDor.VSGIF;
using Text = UnityEngine.UI.Text;
using Xunit;
using Application = UnityEngine.Application;

namespace Tests
{
	/// <summary>The game, run as in the editor, keeps photos and movies in the project folder: a folder of the test's own.</summary>
	public abstract class CaptureHarness : Harness, IDisposable
	{
		protected CaptureHarness()
		{
			Environment.SetEnvironmentVariable("DATA_PATH", Path.Combine(DataFolder, "Project"));
		}

		void IDisposable.Dispose()
		{
			Environment.SetEnvironmentVariable("DATA_PATH", null);
			Dispose();
		}

		/// <summary>Waits as a user does, until the work of a thread shows (the frames run faster than the clock).</summary>
		protected void WaitUntil(Func<bool> shown)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (!shown())
			{
				Assert.True(clock.Elapsed < TimeSpan.FromSeconds(60), "nothing shown after a minute");
				Run("wait 0.5");
			}
		}

		protected static (int frames, int width, int height) Decode(string path)
		{
			using (Image<Rgba32> image = Image.Load<Rgba32>(path))
				return (image.Frames.Count, image.Width, image.Height);
		}
	}

	public class CaptureTests : CaptureHarness
	{
		void ToFullScreen()
		{
			ToGame();
			FullScreen();
		}

		void FullScreen()
		{
			Run("click GameController OnClickMenu", "click GameController OnClickFullScreen", "wait 0.5");
			Assert.True(Find("GO_ButtonPicture").activeSelf);
			Assert.True(Find("GO_ButtonMovie").activeSelf);
		}

		[Fact]
		public void EachPhotoIsAScreenSizedJpgNamedByTheSecondThenTheMessage()
		{
			ToFullScreen();
			Run("click GameController OnClickPicture");
			Assert.False(Find("GO_ButtonPicture").activeSelf);
			Run("wait 1.5");
			Assert.True(Find("GO_ButtonPicture").activeSelf);
			Assert.True(DressUpTests.Sound(2).isPlaying);                  // the camera sound
			Assert.Equal("The captured image is saved in the following folder.\n\nPastelGirl/Pictures/", Text("Txt_Info"));
			Run("click GO_WindowInfo OnClickClose", "wait 0.5");

			// A second photo, taken by hand more than a second later (the names are to the second).
			Thread.Sleep(1100);
			Run("click GameController OnClickPicture", "wait 1.5");
			string[] photos = Directory.GetFiles(Application.dataPath, "*.jpg");
			Assert.Equal(2, photos.Length);
			foreach (string photo in photos)
			{
				Assert.Matches(@"^\d{14}\.jpg$", Path.GetFileName(photo));
				Assert.Equal((1, 720, 1280), Decode(photo));
			}
		}

		[Fact]
		public void AMovieRecordsFiveSecondsIntoAGifThenTheMessageAndTheButtons()
		{
			// Made after leaving the game and coming back: the first game's controller is gone and must not be told.
			ToGame();
			Run("click GameController OnClickExit", "click GO_WindowInfo OnClickWarning", "wait 2", "click MainController OnClickStart", "wait 3");
			FullScreen();
			Run("click GameController OnClickMovie", "wait 1");
			Assert.True(Find("GO_Recording").activeSelf);
			Assert.True(Find("GO_RecordingBackground").activeSelf);
			Assert.StartsWith("Making a movie Gif file...", Text("Txt_Recording"));
			Assert.False(Find("GO_ButtonMovie").activeSelf);

			Run("wait 5");
			WaitUntil(() => !Find("GO_Recording").activeSelf);
			Assert.Equal("The movie file is saved in the following folder.\n\nPastelGirl/Movies/", Text("Txt_Info"));
			Assert.False(Find("GO_RecordingBackground").activeSelf);
			Assert.True(Find("GO_ButtonPicture").activeSelf);
			Assert.True(Find("GO_ButtonMovie").activeSelf);
			string movie = Directory.GetFiles(Application.dataPath, "*.gif").Single();
			Assert.Matches(@"^\d{14}\.gif$", Path.GetFileName(movie));
			Assert.Contains(movie, Output.ToString());
			// 5 s at 15 frames a second, of the recorder's size.
			Assert.Equal((75, 270, 480), Decode(movie));
		}

		[Fact]
		public void AMovieWithNothingRecordedFailsAndGivesTheButtonsBack()
		{
			ToFullScreen();
			Run("click GameController OnClickMovie");
			Find("R_Movie").GetComponent<Recorder>().enabled = false;   // the recorder takes no frame
			Run("wait 6");
			Assert.Contains("Nothing to save", Output.ToString());
			Assert.Equal("Failed to make a movie file.\n\nPlease try again later.", Text("Txt_Info"));
			Assert.False(Find("GO_Recording").activeSelf);
			Assert.False(Find("GO_RecordingBackground").activeSelf);
			Assert.True(Find("GO_ButtonPicture").activeSelf);
			Assert.True(Find("GO_ButtonMovie").activeSelf);
			Assert.Empty(Directory.GetFiles(Application.dataPath, "*.gif"));
		}

		[Fact]
		public void ShareTakesAFullScreenShotAndHandsItWithTheTextThenCancelBringsTheMenuBack()
		{
			ToGame();
			string printed = Run("click GameController OnClickShare", "wait 1");
			string screenshot = Path.Combine(DataFolder, "screenshot.png");
			Assert.Contains("Share (Native): #PastelGirl\nhttps://share.example/store [" + screenshot + "]", printed);
			Assert.Equal((1, 720, 1280), Decode(screenshot));
			Assert.True(Find("GO_ButtonFullScreenCancel").activeSelf);
			Assert.False(Find("GO_ButtonMenu").activeSelf);
			Assert.False(Find("GO_ButtonPicture").activeSelf);

			Run("click GameController OnClickFullScreenCancel", "wait 1");
			Assert.False(Find("GO_ButtonFullScreenCancel").activeSelf);
			Assert.True(Find("GO_ButtonMenu").activeSelf);
		}
	}
}
