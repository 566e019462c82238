using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Runs the start (player/) as its own process, with its own save folder.</summary>
	static class Start
	{
		public static string NewFolder ()
		{
			string folder = Path.Combine (Path.GetTempPath (), "game-tests", Guid.NewGuid ().ToString ("N"));
			Directory.CreateDirectory (folder);
			return folder;
		}

		/// <summary>A save folder whose game is past the story, as a first run leaves it.</summary>
		public static string PastStory ()
		{
			string save = NewFolder ();
			Play (ToLevelChoose, save, offline: true);
			return save;
		}

		/// <summary>Types the commands into the start; returns what it printed.</summary>
		public static string Play (string commands, string save = null, string leanCloudData = null, bool offline = false)
		{
			var info = new ProcessStartInfo ("dotnet", "\"" + Path.Combine (AppContext.BaseDirectory, "Player.dll") + "\"") {
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				UseShellExecute = false,
				StandardInputEncoding = new UTF8Encoding (false),
				StandardOutputEncoding = Encoding.UTF8,
			};
			info.Environment ["GAME_SAVE_DIR"] = save ?? NewFolder ();
			info.Environment ["LEANCLOUD_DATA"] = leanCloudData ?? "";
			info.Environment ["GAME_NETWORK"] = offline ? "off" : "on";
			using var process = Process.Start (info);
			var output = process.StandardOutput.ReadToEndAsync ();
			var errors = process.StandardError.ReadToEndAsync ();
			process.StandardInput.Write (commands.Replace ("; ", "\n") + "\n");
			process.StandardInput.Close ();
			Assert.True (process.WaitForExit (120000), "the start did not end");
			Assert.True (process.ExitCode == 0, "exit " + process.ExitCode + ": " + errors.Result + output.Result);
			return output.Result;
		}

		/// <summary>Plays the commands in this process, so that the test can look at the scene after
		/// them; a new DateBase opens the store, as at a new start of the game.</summary>
		public static string InProcess (string commands, string save)
		{
			Environment.SetEnvironmentVariable ("GAME_SAVE_DIR", save);
			Environment.SetEnvironmentVariable ("GAME_NETWORK", "off");
			EngineHost.Reset ();
			DateBase.db = null;
			return Capture (() => Player.Program.Run (new StringReader (commands.Replace ("; ", "\n"))));
		}

		/// <summary>What the game prints while the action runs.</summary>
		public static string Capture (Action action)
		{
			var output = new StringWriter ();
			TextWriter console = Console.Out;
			Console.SetOut (output);
			try {
				action ();
			} finally {
				Console.SetOut (console);
			}
			return output.ToString ();
		}

		/// <summary>More commands in the scene an InProcess run left.</summary>
		public static string InProcessMore (string commands)
		{
			return Capture (() => Player.Program.Continue (new StringReader (commands.Replace ("; ", "\n"))));
		}

		/// <summary>More frames of the scene an InProcess run left.</summary>
		public static void Frames (float seconds)
		{
			for (int i = 0; i < (int)Math.Round (seconds * 60); i++)
				EngineHost.Step (1f / 60);
		}

		public static T Get<T> (string objectName) where T : Component
		{
			return Player.Program.Find (objectName).GetComponent<T> ();
		}

		/// <summary>Edits the save file by hand: sets key of record id to a typed value ("int:5").</summary>
		public static void Edit (string save, string id, string key, string value)
		{
			string file = Path.Combine (save, "dates.txt");
			string[] lines = File.ReadAllLines (file);
			int at = Array.IndexOf (lines, "[" + id + "]");
			while (!lines [++at].StartsWith (key + " = "))
				;
			lines [at] = key + " = " + value;
			File.WriteAllLines (file, lines);
		}

		/// <summary>From a fresh save to the Main scene.</summary>
		public const string ToMain = "wait 1.2; ";

		/// <summary>From a fresh save through the story to the LevelChoose scene.</summary>
		public const string ToLevelChoose = ToMain + "call MainUI.StartGame; wait 0.1; key Escape; wait 0.1; ";
	}
}
