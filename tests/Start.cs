using System;
using System.Diagnostics;
using System.IO;
using System.Text;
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

		/// <summary>From a fresh save to the Main scene.</summary>
		public const string ToMain = "wait 1.2; ";
	}
}
