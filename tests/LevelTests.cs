/*
 * Each test plays part of the game through Start's scripted commands and then checks the live
 * scene and the save it leaves behind. Level builds the command string that reaches a chosen level
 * from the main or level-choose screen, adds the test's own steps, and runs it on a given save or
 * a new folder. Afterwards the static helpers read the scene that run left loaded. Start.Frames
 * and Start.InProcessMore then advance or extend that same session, so they only make sense after
 * a Level call. Saves prepared with Start.PastStory and Start.Edit let a test begin with chosen
 * lives, scores or achievement progress.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	/// <summary>Every level builds, plays and saves its result.</summary>
	public class LevelTests
	{
		/// <summary>Plays level id from a fresh save, or from a save that is past the story.</summary>
		static string Level (int id, string save = null, string then = "")
		{
			// A new save is started from the Start.ToLevelChoose prefix. A given save goes through
			// Main and MainUI.StartGame, because on a new save the first StartGame opens the story
			// instead (see MainTests).
			string toLevelChoose = save == null ? Start.ToLevelChoose : Start.ToMain + "call MainUI.StartGame; wait 0.1; ";
			// The 0.2 s wait lets the level build before the test's own steps run. A null save
			// gets a fresh folder, so no earlier run's data leaks in.
			return Start.InProcess (toLevelChoose + "call LevelChooseUI.StartGame " + id + "; wait 0.2; " + then, save ?? Start.NewFolder ());
		}

		/// <summary>
		/// Read on every access from the LevelManager singleton, so it only has a value once a
		/// Level scene has loaded, and it follows whichever level is current.
		/// </summary>
		static Transform Hero {
			get { return LevelManager.Instance.theHero; }
		}

		static string Text (string name)
		{
			return Start.Get<Text> (name).text;
		}

		/// <summary>
		/// Matches exact object names, so cloned prefabs must be asked for with their "(Clone)"
		/// suffix.
		/// </summary>
		static bool Exists (string name)
		{
			return EngineHost.Objects.Any (o => o.name == name);
		}

		/// <summary>
		/// Inclusive window around expected; for example Near(5, x) accepts any x from 4.9 to 5.1.
		/// </summary>
		static void Near (float expected, float actual, float within = 0.1f)
		{
			Assert.InRange (actual, expected - within, expected + within);
		}

		[Fact]
		public void EveryLevelBuilds ()
		{
			// The save directory is pointed at an empty folder, and DateBase.db is cleared, before
			// any level loads, so every level reads fresh data.
			Environment.SetEnvironmentVariable ("GAME_SAVE_DIR", Start.NewFolder ());
			DateBase.db = null;
			// Scenes must be registered before EngineHost.LoadScene can find "Level".
			Player.Scenes.Register ();
			string output = Start.Capture (() => {
				// Ids 0 to 45 inclusive, 46 builds in all; id 0 is the credits level that
				// MainTests opens.
				for (int id = 0; id <= 45; id++) {
					// Resetting before each id keeps one level's objects out of the next level's
					// counts.
					EngineHost.Reset ();
					Golbal.LevelID = id;
					EngineHost.LoadScene ("Level");
					Start.Frames (0.2f);
					Assert.True (Hero != null && Hero.GetComponent<PlayerController> () != null, "level " + id);
					// A built map must give the Map object more than 20 children, which tells a
					// real level apart from an empty one.
					Assert.True (EngineHost.Objects.Count (o => o.transform.parent != null && o.transform.parent.name == "Map") > 20, "level " + id);
					// The hero stands on a floor if the line to its v_ground_back child meets the
					// Floor layer; the mask 1 << layer limits the cast to that one layer.
					Assert.True (Physics2D.Linecast (Hero.position, Hero.Find ("v_ground_back").position, 1 << LayerMask.NameToLayer ("Floor")), "hero on a floor in level " + id);
				}
			});
			// A logged exception fails the test even when every assertion above passed.
			Assert.DoesNotContain ("Exception", output);
		}

		[Fact]
		public void LevelOneShowsTheFirstHintAndTheCameraFollowsTheHero ()
		{
			Level (1, then: "wait 1");
			Assert.Equal ("点击屏幕开始", Text ("TipText"));
			// After one second the camera sits 2 units below the hero, within 0.2, at the fixed
			// depth z = -10.
			Near (Hero.position.y - 2, Camera.main.transform.position.y, 0.2f);
			Near (-10, Camera.main.transform.position.z);
		}

		[Fact]
		public void HeroStartsWalksRunsAndTurnsWithASlide ()
		{
			// The tutorial click has to come before the Input click for Golbal.IsGameStart to be
			// set.
			Level (1, then: "call LevelTutorial.ClickTutorial; click Input");
			Assert.True (Golbal.IsGameStart);
			float x = Hero.position.x;
			Start.Frames (1);
			// Walking covers 2.5 units per second, so one second moves the hero x + 2.5.
			Near (x + 2.5f, Hero.position.x);
			// Holding the pointer down for one second switches walking to running.
			Player.Program.Find ("Input").GetComponent<InputController> ().OnPointerDown (null);
			Start.Frames (1);
			Player.Program.Find ("Input").GetComponent<InputController> ().OnPointerUp (null);
			// 0.3 s walking, then 0.7 s running.
			Near (x + 2.5f + 0.75f + 3.5f, Hero.position.x, 0.15f);
			x = Hero.position.x;
			var input = Player.Program.Find ("Input").GetComponent<InputController> ();
			// A tap (down and up in the same frame) while moving turns the hero: the state becomes
			// Slide and the rotation becomes 180° about y.
			input.OnPointerDown (null);
			input.OnPointerUp (null);
			Assert.Equal (PlayerController.HeroState.Slide, LevelManager.Instance.thePlayerController.theHeroState);
			Assert.True (Hero.rotation == Quaternion.Euler (0, 180, 0));
			Start.Frames (0.5f);
			// The slide keeps the old way 0.5 further, then the hero walks the new way.
			Near (x + 0.5f, Hero.position.x);
			Assert.Equal (PlayerController.HeroState.Walk, LevelManager.Instance.thePlayerController.theHeroState);
			Start.Frames (0.4f);
			// Worked: x + 0.5 − 0.4 s × 2.5 = x − 0.5.
			Near (x - 0.5f, Hero.position.x);
		}

		[Fact]
		public void GoldCountsAndTrapsCostLivesWithAPauseBetween ()
		{
			string save = Start.PastStory ();
			// Two lives, so the third trap below is the last one.
			Start.Edit (save, "common", "life", "int:2");
			// Two traps in a row cost only one life, because the second hits during the pause that
			// follows the first.
			Level (3, save, "click Input; touch gold; touch trap; touch trap");
			Assert.Equal ("1", Text ("GoldText"));
			Assert.Equal ("1", Text ("LifeText"));
			Assert.False (LevelManager.Instance.thePlayerController.IsStar2);
			Assert.False (Player.Program.Find ("LosePanel").activeSelf);
			// Two seconds lets the pause run out, so the next trap counts.
			Start.Frames (2);
			string output = Start.InProcessMore ("touch trap; record achievement_die1000");
			Assert.Equal ("0", Text ("LifeText"));
			Assert.True (Player.Program.Find ("LosePanel").activeSelf);
			Assert.Contains ("value 1,", output);
			// A restart brings back the saved two lives and sets the time back to 0.
			Start.InProcessMore ("click RestartBtn; wait 0.1");
			Assert.False (Player.Program.Find ("LosePanel").activeSelf);
			Assert.Equal ("2", Text ("LifeText"));
			Assert.Equal ("0", Text ("TimeText"));
		}

		[Fact]
		public void EjectionPadsLaunchAndDoorsTransferTheHero ()
		{
			string output = Level (15, then: "click Input; touch ejectionLeft; record achievement_ejection01");
			Assert.Equal (new Vector2 (-3.2f, 8.5f), Hero.GetComponent<Rigidbody2D> ().velocity);
			Assert.Contains ("record achievement_ejection01: state start, maxValue 1000, value 1", output);
			output = Start.InProcessMore ("touch doorTransfer; record achievement_doorTransfer01");
			// The transfer door puts the hero near (0.5, −11.6).
			Near (0.5f, Hero.position.x);
			Near (-11.6f, Hero.position.y);
			Assert.Contains ("value 1,", output);
		}

		[Fact]
		public void AttacksBreakBoxesAndStunThenKillMonsters ()
		{
			// Each achievement that completes adds its 100 to the score the others saved.
			string save = Start.PastStory ();
			// Each value is set one short of its maximum (999 of 1000, 49 of 50), so a single
			// break, kill or death completes it.
			Start.Edit (save, "achievement_brokenBox01", "value", "int:999");
			Start.Edit (save, "achievement_killMonster01", "value", "int:49");
			Start.Edit (save, "achievement_die1000", "value", "int:999");
			// Calling HeroAnimationEvent.Attack before the touch makes the contact count as an
			// attack.
			string output = Level (14, save, "click Input; call HeroAnimationEvent.Attack; touch box heroAttack; record achievement_brokenBox01");
			Assert.True (Exists ("effect_other_broken(Clone)"));
			Assert.Contains ("state complete, maxValue 1000, value 1000,", output);
			output = Start.InProcessMore ("call HeroAnimationEvent.Attack; touch monster heroAttack");
			// The monster the first hit left at one life is the one being tracked.
			var monster = EngineHost.Objects.Select (o => o.GetComponent<MonsterController> ()).First (m => m != null && m.Life == 1);
			Assert.Equal (MonsterController.State.Stun, monster.theState);
			// A stunned monster's collider turns into a trigger.
			Assert.True (monster.GetComponent<Collider2D> ().isTrigger);
			// The 2.1 s wait outlasts the stun before the killing hit. Score 200 here is the box's
			// 100 plus the kill's 100.
			output = Start.InProcessMore ("wait 2.1; call HeroAnimationEvent.Attack; touch monster heroAttack; record common");
			Assert.Equal (0, monster.Life);
			Assert.Contains ("score 200,", output);
			// A dead monster hit again before it goes is not killed twice.
			output = Start.InProcessMore ("call HeroAnimationEvent.Attack; touch monster heroAttack; record achievement_killMonster01");
			Assert.Contains ("record achievement_killMonster01: state complete, maxValue 50, value 50,", output);
			// After 4.1 s the dead monster is destroyed; Unity's == null is true for a destroyed
			// object.
			Start.Frames (4.1f);
			Assert.True (monster == null);
			// The trap completes the death achievement, adding the third 100.
			Assert.Contains ("score 300,", Start.InProcessMore ("touch trap; record common"));
		}

		[Fact]
		public void FragileFloorsFallLeversMoveFloorsHintsShowAndWallsTurn ()
		{
			Level (16, then: "click Input; touch floorFragile; touch mechanism01; touch tutorial; touch wallSide");
			Assert.Equal ("触发机关让地面出现", Text ("TipText"));
			Assert.True (Hero.rotation == Quaternion.Euler (0, 0, 0));
			var floor = EngineHost.Objects.First (o => o.name == "Mechanism01_floor(Clone)").transform;
			// The lever's floor is still at x = −4 at first and has moved left after 1.1 s.
			Near (-4, floor.position.x);
			Start.Frames (1.1f);
			Assert.True (Player.Program.Find ("Mechanism01_controller(Clone)/on").activeSelf);
			Assert.True (floor.position.x < -4.1f);
			Assert.DoesNotContain (EngineHost.Objects, o => o.name == "FloorFragile(Clone)" && o.CompareTag ("Untagged"));
		}

		[Fact]
		public void TrapsAndSawsRunByThemselves ()
		{
			// With no Input click the game has not started, yet the fire trap still plays its
			// sound.
			string output = Level (14, then: "wait 4");
			Assert.Contains ("Audio: play fire01", output);
			Level (33, then: "wait 4.3");
			var fireball = EngineHost.Objects.First (o => o.name == "effect_item_fire02(Clone)").transform;
			Vector3 at = fireball.position;
			Start.Frames (0.2f);
			// The traps at the right wall fire to the left.
			Assert.True (fireball.position.x < at.x - 0.3f);
			Level (31);
			var gear = EngineHost.Objects.First (o => o.name == "SawtoothGear(Clone)").transform;
			at = gear.position;
			Start.Frames (0.5f);
			Assert.NotEqual (at, gear.position);
		}

		[Fact]
		public void AWinSavesStarsBestGoldAndUnlocksTheNextLevel ()
		{
			string save = Start.PastStory ();
			// Two gold and the end door; stars 1, 2 and 4 are earned and star 3 is not.
			string output = Level (1, save, "click Input; touch gold; touch gold; touch doorEnd; record levels; record common");
			Assert.True (Player.Program.Find ("WinPanel").activeSelf);
			Assert.True (Player.Program.Find ("Star4").activeSelf);
			Assert.False (Player.Program.Find ("Star3").activeSelf);
			Assert.Contains ("1_gold 2, 1_goldMax 12, 1_timeMax 120, 1_stars1 true, 1_stars2 true, 1_stars3 false, 1_stars4 true, 2_isUnlock true", output);
			Assert.Contains ("score 2, starsMax 180, currectLevelID 2", output);
			Start.InProcessMore ("click MenuBtn; wait 0.2");
			// The menu button goes back to level choose, on the first page's toggle.
			Assert.Equal ("LevelChoose", Application.loadedLevelName);
			Assert.True (Start.Get<Toggle> ("Toggle0").isOn);

			// A worse second run keeps the stars and the best gold.
			output = Start.InProcess (Start.ToMain + "call MainUI.StartGame; wait 0.1; call LevelChooseUI.StartGame 1; wait 0.1; click Input; touch doorEnd; record levels; record common", save);
			Assert.Contains ("1_gold 2, 1_goldMax 12, 1_timeMax 120, 1_stars1 true, 1_stars2 true", output);
			Assert.Contains ("score 2,", output);
			Start.InProcess (Start.ToMain + "call MainUI.StartGame; wait 0.1", save);
			// 3/180 counts level 1's three earned stars.
			Assert.Equal ("3/180", Text ("StarText"));
			Assert.False (Player.Program.Find ("Level2/lock").activeSelf);
		}

		[Fact]
		public void EscapePausesUntilResumedOrLeftAndThePauseAdShowsAboutOneTimeInThree ()
		{
			Level (1, then: "click Input; wait 0.5; key Escape");
			Assert.True (Player.Program.Find ("PausePanel").activeSelf);
			float x = Hero.position.x;
			Start.Frames (1.5f);
			// While paused the hero does not move and the clock stays at 0.
			Assert.Equal (x, Hero.position.x);
			Assert.Equal ("0", Text ("TimeText"));
			Start.InProcessMore ("click ResumeBtn; wait 1");
			Assert.False (Player.Program.Find ("PausePanel").activeSelf);
			Assert.Equal ("1", Text ("TimeText"));
			Assert.NotEqual (x, Hero.position.x);
			// 600 calls at one in three would be about 200; 130 to 230 is allowed.
			string output = Start.Capture (() => {
				for (int i = 0; i < 600; i++)
					LevelManager.Instance.theLtad_Level.ShowGamePauseAD ();
			});
			// Splitting on the ad line gives one more part than the number of times it occurs.
			Assert.InRange (output.Split ("Ad: interstitial gamepause").Length - 1, 130, 230);
			Start.InProcessMore ("key Escape; click MenuBtn; wait 0.1");
			Assert.Equal ("LevelChoose", Application.loadedLevelName);
			// Leaving from the pause panel must set the time scale back to 1.
			Assert.Equal (1, Time.timeScale);
		}
	}
}
