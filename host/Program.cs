// The start: plays the engine's part (scenes, frames, input) and reads the user's commands from stdin, one a line
// (see README.md): click, key, type, set, drag, wait, show, quit.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			Boot(args.Length > 0 ? args[0] : "01.Intro");
			string line;
			while ((line = Console.ReadLine()) != null && Commands.Execute(line, Console.Out))
			{
			}
			Commands.Quit();
		}

		/// <summary>Starts the program as a new process would: a fresh engine, the scenes registered, 01.Intro (or the named scene) loaded.</summary>
		public static void Boot(string scene = "01.Intro")
		{
			// A run before this one in the same process ends as Unity ends a program (OnDisable, OnDestroy): what its
			// objects hooked on the scripts' static events is let go.
			foreach (GameObject go in Engine.LiveObjects().Where(g => g.transform.parent == null))
				Engine.DestroyNow(go);
			Engine.Reset();
			PlayerPrefs.Reload();
			Singleton.instance = null;
			Scenes.Register();
			SceneManager.Switch(scene);
			Engine.Frame();
		}
	}
}
