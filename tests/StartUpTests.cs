/*
 * Launches the game as its own process and checks what it prints. One test checks that StartUp
 * shows before Main. The other runs the game twice on one save folder and checks that the second
 * run reads what the first wrote.
 */
using Xunit;

namespace Tests
{
	/// <summary>The game starts from StartUp and reaches Main after StartUp's time.</summary>
	public class StartUpTests
	{
		[Fact]
		public void TheStartReachesMainAfterStartUpsTimeAndNotBefore ()
		{
			// The first show comes at 0.9 seconds, before ToMain's 1.2. The second comes at 1.2
			// seconds, so StartUp should be printed before Main.
			string output = Start.Play ("wait 0.9; show; wait 0.3; show");
			Assert.Contains ("Analytics: game {channel=Test, version=v1.0.0}", output);
			Assert.Contains ("LeanCloud region", output);
			int startUp = output.IndexOf ("scene: StartUp");
			int main = output.IndexOf ("scene: Main");
			Assert.True (startUp >= 0 && main > startUp, output);
			// Searching only from the StartUp line on means the music line must come after that
			// scene is printed.
			Assert.Contains ("Audio: music musicBG", output.Substring (startUp));
		}
	}

	/// <summary>The save store seeds once and keeps the player's progress across runs.</summary>
	public class SaveTests
	{
		[Fact]
		public void WhatOneRunWritesTheNextRunReadsAndTheSeedRunsOnce ()
		{
			string save = Start.NewFolder ();
			string first = Start.Play (Start.ToMain + "record common; call MainUI.StartGame; wait 0.1; show", save);
			Assert.Contains ("数据版本为:0", first);
			Assert.Contains ("数据总数为:20", first);
			Assert.Contains ("record common: music true, sfx true, life 1, gold 0, gem 0, score 0, starsMax 180, currectLevelID 1, isFirstPlay true", first);
			Assert.Contains ("scene: Story", first);

			// This reuses the first run's save folder, so the seed step should not run again and
			// enterGameTimes counts both runs.
			string second = Start.Play (Start.ToMain + "record common; record analytics", save);
			Assert.DoesNotContain ("数据总数为", second);
			Assert.Contains ("isFirstPlay false", second);
			Assert.Contains ("record analytics: enterGameTimes 2", second);
		}
	}
}
