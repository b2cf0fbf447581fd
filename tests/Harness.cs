// Runs the program as its user would: the host's start and commands, on a data folder of the test's own.
using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public abstract class Harness : IDisposable
	{
		protected readonly string DataFolder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		readonly TextWriter console = Console.Out;
		protected StringWriter Output = new StringWriter();

		protected Harness()
		{
			Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", DataFolder);
			Console.SetOut(Output);
			Program.Boot();
		}

		/// <summary>Runs command lines as typed on stdin; returns what they printed.</summary>
		protected string Run(params string[] lines)
		{
			var printed = new StringWriter();
			Console.SetOut(printed);
			foreach (string line in lines)
				Commands.Execute(line, printed);
			Console.SetOut(Output);
			Output.Write(printed);
			return printed.ToString();
		}

		/// <summary>From the start into 04.Game, closing the notice and the first run's tutorial where they open; returns what was printed.</summary>
		protected string ToGame()
		{
			string printed = Run("click IntroController CallbackShowLoading", "wait 1");
			if (Find("GO_WindowNotice").activeSelf)
				printed += Run("click GO_WindowNotice OnClickClose", "wait 1");
			printed += Run("click MainController OnClickStart", "wait 2");
			Assert.Equal("04.Game", Scene());
			if (Find("GO_WindowTutorial").activeSelf)
				printed += Run("click GO_WindowTutorial OnClickClose", "wait 1");
			return printed;
		}

		protected static string Text(string name)
		{
			return Find(name).GetComponent<UnityEngine.UI.Text>().text;
		}

		/// <summary>Quits and starts the program again on the same data folder.</summary>
		protected void Restart()
		{
			Commands.Quit();
			Program.Boot();
		}

		protected static GameObject Find(string name)
		{
			return Engine.LiveObjects().FirstOrDefault(g => g.name == name);
		}

		protected static string Scene()
		{
			return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
		}

		public void Dispose()
		{
			Console.SetOut(console);
			Assert.Empty(Engine.Errors);
			if (Directory.Exists(DataFolder))
				Directory.Delete(DataFolder, true);
		}
	}
}
