/*
 * The tests prepare saves with Start.Edit and drive the level-choose, shop, achievement and tip
 * screens. Start.InProcess leaves the last screen loaded, so the objects can be read with
 * Start.Get and Active. Start.Play returns a log for text checks instead. Running InProcess again
 * on the same save shows what the first run wrote back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	/// <summary>The level choose, shop and achievement screens.</summary>
	public class ScreenTests
	{
		static bool Active (string path)
		{
			// Finds by path under the current scene and reads the object's own active flag, not
			// whether its parents are active.
			return Player.Program.Find (path).activeSelf;
		}

		[Fact]
		public void LevelListShowsLocksStarsAndCompletesTotalsOnce ()
		{
			string save = Start.PastStory ();
			// Four stars in all, giving 4/180. Level 1 has three and level 2 one, so the checks
			// sit at the edge of each count: star03 on and star04 off, star01 on and star02 off.
			foreach (string star in new [] { "1_stars1", "1_stars2", "1_stars4", "2_stars3" })
				Start.Edit (save, "levels", star, "bool:true");
			Start.Edit (save, "levels", "2_isUnlock", "bool:true");
			Start.Edit (save, "levels", "1_gold", "int:1135");
			Start.Edit (save, "common", "gem", "int:7");
			// The first run completes the gold achievement; the second run checks that the score
			// is still 100 and was not paid twice.
			Start.InProcess (Start.ToMain + "call MainUI.StartGame; wait 0.2; record common", save);

			Assert.Equal ("4/180", Start.Get<Text> ("StarText").text);
			Assert.Equal ("7", Start.Get<Text> ("GemText").text);
			Assert.False (Active ("Level2/lock"));
			Assert.True (Active ("Level3/lock"));
			Assert.False (Start.Get<Button> ("Level3").interactable);
			Assert.True (Active ("Level1/star03"));
			Assert.False (Active ("Level1/star04"));
			Assert.True (Active ("Level2/star01"));
			Assert.False (Active ("Level2/star02"));
			// All the gold of the game collected: completed once, 100 score once.
			string again = Start.InProcess (Start.ToMain + "call MainUI.StartGame; wait 0.2; record achievement_getAllGold; record common", save);
			Assert.Contains ("record achievement_getAllGold: state complete", again);
			Assert.Contains ("score 100,", again);
		}

		[Fact]
		public void ChaptersUnlockWithGemsOrStars ()
		{
			string save = Start.NewFolder ();
			// Group 1 needs 20 stars against 0 here, so the first try asks for 200 gems the player
			// lacks. After buying gems the same unlock offers to spend 200, leaving 480.
			string output = Start.Play (Start.ToLevelChoose + "wait 0.1; show; call LevelChooseUI.UnlockLevelsGroup 1; wait 0.1; show; click TipsSubmitBtn; wait 0.1; call ShopUI.BuyGem 2; key Escape; wait 0.1; call LevelChooseUI.UnlockLevelsGroup 1; wait 0.1; show; click TipsSubmitBtn; wait 0.6; record levelGroup; record common", save);
			Assert.Contains ("LevelGroup1/lock/Slider/starText: 0 / 20", output);
			Assert.Contains ("TipsText: 还差200颗宝石", output);
			Assert.Contains ("TipsText: 是否花费200颗宝石", output);
			Assert.Contains ("0_isUnlock true, 0_unlockValue 0, 1_isUnlock true, 1_unlockValue 20, 2_isUnlock false", output);
			Assert.Contains ("gem 480", output);

			// An unlock value of 0 makes group 2 free, and the gems stay at 480.
			Start.Edit (save, "levelGroup", "2_unlockValue", "int:0");
			string free = Start.Play (Start.ToMain + "call MainUI.StartGame; wait 0.1; call LevelChooseUI.UnlockLevelsGroup 2; wait 0.1; show; click TipsSubmitBtn; wait 0.1; record levelGroup; record common", save);
			Assert.Contains ("TipsText: 免费", free);
			Assert.Contains ("2_isUnlock true", free);
			Assert.Contains ("gem 480", free);
		}

		[Fact]
		public void PagesMoveOneAtATimeAndStopAtBothEnds ()
		{
			string save = Start.NewFolder ();
			// A drag right on the first page leaves it at 0.
			Start.InProcess (Start.ToLevelChoose + "drag LevelGroups 300; wait 0.6", save);
			var pages = Start.Get<RectTransform> ("LevelGroups");
			Assert.Equal (0, pages.anchoredPosition.x);
			Start.InProcess (Start.ToMain + "call MainUI.StartGame; wait 0.1; drag LevelGroups -300; wait 0.6; drag LevelGroups -300; wait 0.6; drag LevelGroups -300; wait 0.6; drag LevelGroups -300; wait 0.6", save);
			pages = Start.Get<RectTransform> ("LevelGroups");
			// Four drags left over four pages stop at the last one: 3 × 2368 = 7104.
			Assert.Equal (-7104, pages.anchoredPosition.x, 1);
			// The page toggles share a group: only the last page's is on, and only that page shows.
			Assert.Equal (new[] { false, false, false, true }, Enumerable.Range (0, 4).Select (i => Start.Get<Toggle> ("Toggle" + i).isOn));
			Assert.False (Player.Program.Find ("LevelGroup0").activeSelf);

			// Starting on level 16's page, one drag right lands on page 1 at −2368.
			Start.Edit (save, "common", "currectLevelID", "int:16");
			Start.InProcess (Start.ToMain + "call MainUI.StartGame; wait 0.1; drag LevelGroups 300; wait 0.2", save);
			// Entered on the page of level 16, and the toggle follows only when the move ends.
			Assert.False (Start.Get<Toggle> ("Toggle1").isOn);
			Start.Frames (0.4f);
			Assert.Equal (-2368, Start.Get<RectTransform> ("LevelGroups").anchoredPosition.x, 1);
			Assert.True (Start.Get<Toggle> ("Toggle1").isOn);
		}

		[Fact]
		public void NavigationLoadsEachScreen ()
		{
			string output = Start.Play (Start.ToLevelChoose + "call LevelChooseUI.OpenAchievement; wait 0.1; call AchievementUI.ReturnToLevelChoose; wait 0.1; call LevelChooseUI.OpenShop; wait 0.1; call ShopUI.ReturnToLevelChoose; wait 0.1; call LevelChooseUI.LoadStory; wait 0.1; call StoryUI.StartGame; wait 0.1; call LevelChooseUI.StartGame 7; wait 0.1; show");
			Assert.DoesNotContain ("error: ", output);
			Assert.Contains ("GoogleIAB: init", output);
			Assert.Contains ("scene: Level", output);
			string back = Start.Play (Start.ToLevelChoose + "call LevelChooseUI.ReturnToMain; wait 0.1; show");
			Assert.Contains ("scene: Main", back);
		}

		[Fact]
		public void ShopSellsGemsAndTradesThemForLives ()
		{
			// Trading with no gems fails. Packs 1 and 3 bring 1600; one trade leaves 1100, so a
			// life costs 500 gems and the count of trades left drops from 4 to 3. The failed
			// in-app purchase adds no gems.
			string output = Start.Play (Start.ToLevelChoose + "call LevelChooseUI.OpenShop; wait 0.1; record achievement_enterShop1000; call ShopUI.ChangeGemToLife; wait 0.1; show; call ShopUI.BuyGem 1; call ShopUI.BuyGem 3; wait 0.1; show; wait 2; call ShopUI.ChangeGemToLife; wait 0.1; show; record common; call IABAndroidUI.Purchase empirerogue.gem01; record common");
			Assert.Contains ("record achievement_enterShop1000: state start, maxValue 1000, value 1", output);
			Assert.Contains ("Tips(Clone)/bg/Text: 宝石不足，购买失败", output);
			Assert.Contains ("Canvas/GemText: 1600", output);
			Assert.Contains ("Canvas/ChangeText: +1上限（还可购买4次）", output);
			Assert.Contains ("Canvas/ChangeText: +1上限（还可购买3次）", output);
			Assert.Contains ("Tips(Clone)/bg/Text: 购买成功", output);
			Assert.Contains ("life 2, gold 0, gem 1100", output);
			Assert.Contains ("GoogleIAB: purchase of empirerogue.gem01 failed", output);
			Assert.DoesNotContain ("gem 1200", output);
		}

		[Fact]
		public void TipsPopColouredAndGoAndTheDialogClosesByEitherButton ()
		{
			string save = Start.NewFolder ();
			// A positive type colours the text green and a negative one red.
			Start.InProcess (Start.ToMain + "call TipsManager.ShowTips 好 1; call TipsManager.ShowTips 坏 -1; wait 0.3", save);
			var tips = EngineHost.Objects;
			Assert.Contains (tips, o => o.name == "Text" && o.GetComponent<Text> ().text == "好" && o.GetComponent<Text> ().color.g == 1 && o.GetComponent<Text> ().color.r == 0);
			Assert.Contains (tips, o => o.name == "Text" && o.GetComponent<Text> ().text == "坏" && o.GetComponent<Text> ().color.r == 1 && o.GetComponent<Text> ().color.g == 0);
			// After 1.8 s more the tips are gone.
			Start.Frames (1.8f);
			Assert.DoesNotContain (EngineHost.Objects, o => o.name == "Tips(Clone)");

			// Each button is tried on its own run. The first run checks the price; the second
			// clicks the button and checks that the dialog is gone.
			foreach (string button in new [] { "submitBtn", "cancelBtn" }) {
				Start.InProcess (Start.ToMain + "call TipsManager.ShowBuyDialog gem 100; wait 0.3", save);
				Assert.Equal ("100", Start.Get<Text> ("price").text);
				Start.InProcess (Start.ToMain + "call TipsManager.ShowBuyDialog gem 100; wait 0.3; click " + button + "; wait 0.3", save);
				Assert.DoesNotContain (EngineHost.Objects, o => o.name == "TipsDialog(Clone)");
			}
		}

		[Fact]
		public void CompletedAchievementsPayTheirRewardOnce ()
		{
			string save = Start.PastStory ();
			// Only achievements saved as complete show a get button; claiming both rewards brings
			// the gems to 30.
			Start.Edit (save, "achievement_killMonster01", "state", "string:complete");
			Start.Edit (save, "achievement_ktplay", "state", "string:complete");
			Start.InProcess (Start.ToMain + "call MainUI.StartGame; wait 0.1; call LevelChooseUI.OpenAchievement; wait 0.1", save);
			Assert.True (Active ("killMonster01/getBtn"));
			Assert.False (Active ("die1000/getBtn"));
			Assert.Equal ("0/30", Start.Get<Text> ("complete30/progress/Text").text);
			Assert.Equal ("0/45", Start.Get<Text> ("complete45/progress/Text").text);
			string output = Start.InProcess (Start.ToMain + "call MainUI.StartGame; wait 0.1; call LevelChooseUI.OpenAchievement; wait 0.1; click killMonster01/getBtn; click ktplay/getBtn; wait 0.1; record common; record achievement_killMonster01", save);
			Assert.Contains ("life 2, gold 0, gem 30", output);
			// Claiming moves the state to end, which hides the button, so a reward cannot be taken
			// twice.
			Assert.Contains ("record achievement_killMonster01: state end", output);
			Assert.False (Active ("killMonster01/getBtn"));
			Assert.Contains (EngineHost.Objects, o => o.name == "effect_ui_reward01(Clone)");
			// The second reward effect appears 4.1 s after the first.
			Start.Frames (4.1f);
			Assert.Contains (EngineHost.Objects, o => o.name == "effect_ui_reward02(Clone)");
		}
	}
}
