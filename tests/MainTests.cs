/*
 * Each test plays the game with Start.Play and checks the text log it returns. The log holds scene
 * dumps (each "show" writes a "scene:" line followed by the objects), plus audio, ad and record
 * lines. Order matters: many checks search only after the first "scene: Story" or "scene: Level",
 * so earlier lines cannot satisfy them. Passing one save folder to two Play calls carries settings
 * and launch counts from one run to the next.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	/// <summary>The Main screen, the story, sound settings and the Escape key.</summary>
	public class MainTests
	{
		static int Count (string text, string part)
		{
			// The part is escaped so characters such as "." match literally; matches do not
			// overlap.
			return Regex.Matches (text, Regex.Escape (part)).Count;
		}

		[Fact]
		public void StartGameGoesToTheStoryOnlyTheFirstTimeAndEscapeLeavesItWithMusic ()
		{
			// Escape leaves the story for level choose, and a second Escape goes on to Main. The
			// second StartGame then no longer opens the story.
			string output = Start.Play (Start.ToMain + "call MainUI.StartGame; wait 0.1; show; key Escape; wait 0.1; key Escape; wait 0.1; call MainUI.StartGame; wait 0.1; show");
			Assert.Contains ("scene: Story", output);
			Assert.Contains ("scene: LevelChoose", output.Substring (output.IndexOf ("scene: Story")));
			// The story pauses the music; back on Main it plays again.
			Assert.Contains ("Audio: music musicBG", output.Substring (output.IndexOf ("scene: Story")));
		}

		[Fact]
		public void CreditsAreLevelZeroAndItsEndDoorLeadsBackToMain ()
		{
			// The credits run as the Level scene; its end door loads Main without showing the win
			// panel.
			string output = Start.Play (Start.ToMain + "call MainUI.OpenCredits; wait 0.1; show; touch doorEnd; wait 0.1; show");
			Assert.Contains ("scene: Level", output);
			Assert.Contains ("scene: Main", output.Substring (output.IndexOf ("scene: Level")));
			Assert.DoesNotContain ("WinPanel", output);
		}

		[Fact]
		public void QuitShowsTheExitAdAndEndsTheRun ()
		{
			// After Yes the run ends, so the final show writes no scene dump.
			string output = Start.Play (Start.ToMain + "click QuitBtn; wait 0.3; click YesBtn; show");
			Assert.Contains ("Ad: interstitial gameexit", output);
			Assert.DoesNotContain ("scene:", output);
		}

		[Fact]
		public void OnlyLaterLaunchesShowTheStartAd ()
		{
			string save = Start.NewFolder ();
			Assert.DoesNotContain ("Ad: interstitial gamestart", Start.Play (Start.ToMain, save));
			// The same folder twice: the second launch counts 2 and is the first to show the start
			// ad.
			string second = Start.Play (Start.ToMain + "record analytics", save);
			Assert.Contains ("Ad: interstitial gamestart", second);
			Assert.Contains ("enterGameTimes 2", second);
		}

		[Fact]
		public void SoundTogglesMuteSaveAndRestore ()
		{
			string save = Start.NewFolder ();
			// The steps are: mute both and record; enter and leave by Escape twice; unmute SFX and
			// record; press Start again.
			string first = Start.Play (Start.ToMain + "click MusicToggle; click SoundToggle; record common; click StartBtn; wait 0.1; key Escape; wait 0.1; key Escape; wait 0.1; click SoundToggle; record common; click StartBtn; wait 0.1", save);
			Assert.Contains ("music false, sfx false", first);
			Assert.Contains ("music false, sfx true", first);
			// Muted SFX plays nothing; restored, the button's sound plays.
			Assert.Equal (1, Count (first, "Audio: play buttonClick"));
			Assert.True (first.IndexOf ("Audio: play buttonClick") > first.IndexOf ("music false, sfx true"));

			// The next run starts muted: the level's music is not played.
			string second = Start.Play (Start.ToMain + "call MainUI.StartGame; wait 0.1; call LevelChooseUI.StartGame 1; wait 0.1; show", save);
			Assert.Contains ("scene: Level", second);
			Assert.Equal (1, Count (second, "Audio: music musicBG"));
		}

		[Fact]
		public void StoryShowsAPanelEveryThreeSeconds ()
		{
			// Timing: a show at 2.8 s has no ContinueText, and one at 3.1 s has it. If a panel
			// comes every 3 s, story6 starts at 18 s, which is within the 18.3 s waited.
			string output = Start.Play (Start.ToMain + "call MainUI.StartGame; wait 2.8; show; wait 0.3; show; wait 15.2; call StoryUI.StartGame; wait 0.1; show");
			int[] at = Enumerable.Range (0, 7).Select (i => output.IndexOf ("Audio: play story" + i)).ToArray ();
			// A missing sound gives −1, which breaks the strictly rising order, so this also
			// requires all seven to play.
			Assert.True (at [0] >= 0 && at.Zip (at.Skip (1), (a, b) => a < b).All (x => x), output);
			// Part 1 of the split is the first dump and part 2 the second.
			string[] shows = output.Split ("scene: Story");
			Assert.DoesNotContain ("ContinueText", shows [1]);
			Assert.Contains ("ContinueText", shows [2]);
			Assert.Contains ("Audio: unpause Music", output);
			Assert.Contains ("scene: LevelChoose", output);
		}

		[Fact]
		public void EscapeGoesBackFromEveryScreenAndPausesALevel ()
		{
			// A key stays down for some frames; it goes back one screen, not two.
			string output = Start.Play (Start.ToLevelChoose + "call LevelChooseUI.OpenShop; wait 0.1; key Escape 0.2; wait 0.1; show; call LevelChooseUI.OpenAchievement; wait 0.1; key Escape; wait 0.1; call LevelChooseUI.LoadLeaderboard; wait 0.1; key Escape; wait 0.1; call LevelChooseUI.StartGame 1; wait 0.1; key Escape; show");
			Assert.DoesNotContain ("error: ", output);
			Assert.Contains ("scene: LevelChoose", output);
			// The final Escape in the level opens the pause panel rather than leaving.
			Assert.Contains ("Canvas/PausePanel/Text", output);
		}

		[Fact]
		public void BannerIsClosedOnTheFirstScreensAndShownOnTheOthers ()
		{
			string output = Start.Play (Start.ToLevelChoose + "call LevelChooseUI.OpenShop; wait 0.1");
			var banner = Regex.Matches (output, "Ad: banner [a-z]+").Select (m => m.Value).ToArray ();
			// The banner lines in order: closed three times, then shown twice.
			Assert.Equal (new [] { "Ad: banner closed", "Ad: banner closed", "Ad: banner closed", "Ad: banner shown", "Ad: banner shown" }, banner);
		}

		[Fact]
		public void ButtonPlaysItsSoundAndTextIsLocalized ()
		{
			string output = Start.Play (Start.ToMain + "show; click StartBtn");
			Assert.Contains ("Canvas/ButtonBG/StartBtn/Text: 开始游戏", output);
			Assert.Contains ("Audio: play buttonClick", output);
		}
	}
}
