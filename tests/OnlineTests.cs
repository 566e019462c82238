/*
 * The tests run the game against a local data file that Data writes in place of the online
 * service, and Start.Play takes that file as leanCloudData, with an offline switch. Save gives a
 * save past the story with a chosen score. From the returned log the tests check login and
 * registration messages, leaderboard rows and ranks, renames, the more-games link and the loading
 * overlay.
 */
using System.IO;
using Xunit;

namespace Tests
{
	/// <summary>Sign-in, score, leaderboard, rename, more games and loading.</summary>
	public class OnlineTests
	{
		/// <summary>
		/// Three users scored 300, 100 and 50. Callers put extra users in front, each followed by a
		/// comma.
		/// </summary>
		const string Players = @"
				{""username"":""ann"",""password"":""a"",""playerName"":""Ann"",""score"":300},
				{""username"":""dan"",""password"":""d"",""playerName"":""Dan"",""score"":100},
				{""username"":""bob"",""password"":""b"",""playerName"":""Bob"",""score"":50}";

		/// <summary>A LeanCloud data file: players and a MoreGames object with a picture.</summary>
		static string Data (string players = Players)
		{
			string folder = Start.NewFolder ();
			// A small file is written next to the data so that the picture's file URL points to
			// something that exists.
			File.WriteAllBytes (Path.Combine (folder, "game.png"), new byte[] { 137, 80, 78, 71 });
			string data = Path.Combine (folder, "data.json");
			// The players text goes straight into the users array, so it must be comma-separated
			// objects with no trailing comma.
			File.WriteAllText (data, @"{""users"":[" + players + @"],
				""objects"":[{""className"":""MoreGames"",""objectId"":""5640397460b2626520dbc374"",""showId"":1,
				""openUrl"":""http://example.com/game"",
				""picture"":{""__type"":""File"",""name"":""game.png"",""url"":""file://" + folder + @"/game.png""}}]}");
			return data;
		}

		/// <summary>A save past the story, with that score.</summary>
		static string Save (int score)
		{
			string save = Start.PastStory ();
			Start.Edit (save, "common", "score", "int:" + score);
			return save;
		}

		/// <summary>
		/// The 0.5 s wait gives the login and the fetch time to finish before the test's own steps.
		/// </summary>
		const string ToLeaderboard = Start.ToMain + "call MainUI.StartGame; wait 0.1; call LevelChooseUI.LoadLeaderboard; wait 0.5; ";

		[Fact]
		public void FirstLoginFailsAndRegistersThenLogsIn ()
		{
			string output = Start.Play (Start.ToLevelChoose + "key Escape; wait 0.3; record user", leanCloudData: Data ());
			int registered = output.IndexOf ("注册成功!");
			// registered > 0 requires the registration message, and the login message must come
			// after it.
			Assert.True (output.IndexOf ("登录失败!进行用户注册.") < registered && registered > 0, output);
			Assert.Contains ("登录成功!", output.Substring (registered));
			Assert.Matches ("record user: username [a-z0-9]+, password", output);
			// The backreference fails if the password equals the username.
			Assert.DoesNotMatch (@"username ([a-z0-9]+), password \1\b", output);
		}

		[Fact]
		public void LeaderboardShowsTheTopScoresAndThePlayersRank ()
		{
			string output = Start.Play (ToLeaderboard + "show", Save (100), Data ());
			Assert.Contains ("Rank1/name: Ann\nCanvas/Rows/Rank1/score: 300", output);
			Assert.Contains ("Rank4/name: Bob\nCanvas/Rows/Rank4/score: 50", output);
			// Worked rank: 300 first, then the user tied at 100 who was saved earlier, then the
			// player third; the 50 drops to fourth.
			Assert.Matches ("Canvas/UserSelf/name: 玩家[0-9]+\nCanvas/UserSelf/score: 100\nCanvas/UserSelf/rank: 3", output);
			Assert.DoesNotContain ("Loading(Clone)", output);

			// Among equal scores the one saved last ranks last: opening the leaderboard saves the
			// player's score after Dan's and Eve's.
			string save = Save (100);
			Start.Edit (save, "user", "username", "string:me");
			Start.Edit (save, "user", "password", "string:m");
			output = Start.Play (ToLeaderboard + "show", save, Data (@"{""username"":""me"",""password"":""m"",""playerName"":""Me"",""score"":100},
				{""username"":""eve"",""password"":""e"",""playerName"":""Eve"",""score"":100}," + Players));
			// Worked: one at 300 plus two earlier 100s, so the player is fourth.
			Assert.Contains ("Canvas/UserSelf/name: Me\nCanvas/UserSelf/score: 100\nCanvas/UserSelf/rank: 4", output);

			// Where the login and the registration fail, no user is signed in: the top list still
			// shows, and the player's own row fails as a lost connection does.
			save = Save (100);
			Start.Edit (save, "user", "username", "string:me");
			Start.Edit (save, "user", "password", "string:x");
			// With the wrong password the rename afterwards also fails, showing the load-failed
			// tip.
			output = Start.Play (ToLeaderboard + "show; type UserNewName Zed; call Rename.SubmitPlayerName; wait 0.2", save, Data (@"{""username"":""me"",""password"":""m"",""playerName"":""Me"",""score"":100}," + Players));
			Assert.Contains ("Rank1/name: Ann", output);
			Assert.Contains ("Tips(Clone)/bg/Text: 网络加载失败,请重试!", output);
			// Only the log after the leaderboard opens is checked for exceptions.
			Assert.DoesNotContain ("Exception", output.Substring (output.IndexOf ("scene: Leaderboard")));

			// Offline, the leaderboard is not shown; the run is back on level choose with a
			// no-network tip.
			string offline = Start.Play (ToLeaderboard + "show", Save (100), Data (), offline: true);
			Assert.Contains ("scene: LevelChoose", offline);
			Assert.Contains ("Tips(Clone)/bg/Text: 网络不可用", offline);
		}

		[Fact]
		public void RenameChangesTheServerRecordAndRefusesAnEmptyName ()
		{
			// A score of 10 sits below all three fixture users, so after renaming, the name
			// appears fourth when the leaderboard is opened again. The final submit has no typed
			// name.
			string output = Start.Play (ToLeaderboard + "type UserNewName Zed; call Rename.SubmitPlayerName; wait 0.2; show; call LeaderboardUI.ReturnToMain; wait 0.1; call LevelChooseUI.LoadLeaderboard; wait 0.5; type UserNewName; call Rename.SubmitPlayerName; show", Save (10), Data ());
			Assert.Contains ("Canvas/UserSelf/name: Zed", output);
			// LastIndexOf looks only at the reopened leaderboard.
			Assert.Contains ("Rank4/name: Zed", output.Substring (output.LastIndexOf ("scene: Leaderboard")));
			Assert.Contains ("Tips(Clone)/bg/Text: 请输入名称", output);
		}

		[Fact]
		public void MoreGamesShowsOnceForANewShowId ()
		{
			string data = Data ();
			string save = Start.NewFolder ();
			// Open, close, open: only the first open goes to the link, and the show id 1 is saved.
			string first = Start.Play (Start.ToMain + "wait 0.3; click OpenBtn; click CloseBtn; click OpenBtn; record moreGames", save, data);
			// Exactly one split part carries the analytics line, which ties it to a single opening
			// of the link.
			Assert.Single (first.Split ("OpenURL: http://example.com/game"), part => part.Contains ("Analytics: moreGames {gameName=game.png}"));
			Assert.Equal (2, first.Split ("OpenURL").Length);
			Assert.Contains ("record moreGames: showId 1", first);
			Assert.DoesNotContain ("OpenURL", Start.Play (Start.ToMain + "wait 0.3; click OpenBtn", save, data));
			// Offline and with no save, nothing opens and the show id stays 0.
			string offline = Start.Play (Start.ToMain + "wait 0.3; click OpenBtn; record moreGames", null, data, offline: true);
			Assert.DoesNotContain ("OpenURL", offline);
			Assert.Contains ("record moreGames: showId 0", offline);
		}

		[Fact]
		public void LoadingOverlayComesGoesAndClosesItself ()
		{
			// Exactly two parts means the overlay appears in one dump only: the first. It is gone
			// by itself after 7.1 s, LoadStop removes it at once, and LoadError replaces it with
			// the fail tip.
			string output = Start.Play (Start.ToMain + "call LoadingManager.LoadStart; show; wait 7.1; show; call LoadingManager.LoadStart; call LoadingManager.LoadStop; show; call LoadingManager.LoadStart; call LoadingManager.LoadError; show", offline: true);
			Assert.Equal (2, output.Split ("Loading(Clone)").Length);
			Assert.Contains ("Tips(Clone)/bg/Text: 网络加载失败,请重试!", output);
		}
	}
}
