/*
 * Drives the level-select screen. At Start it loads the "common", "levels" and "levelGroup"
 * records from the embedded database. InitLevels then shows each level's lock and star badges and
 * totals stars, gold and four-star levels into fields that the achievements, the group progress
 * bars and the unlock price all read, so it must run before RefreshLevelGroup. Unlocking a group
 * goes through a popup: UnlockLevelsGroup prices it, ShowTips binds the confirm button, and
 * BuyLevelsGroup spends gems, saves and redraws. The remaining public methods load other scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using iBoxDB.LocalServer;
using DG.Tweening;
using SmartLocalization;
using Date = DateBase.Date;

public class LevelChooseUI : MonoBehaviour {
	public Text StarText;//星星总数显示
	public Text GemText;//宝石总数显示
	public Button[] LevelsBtn;//所有关卡Btn
	public Toggle[] LevelsToggle;//所有关卡组Toggle
	public RectTransform[] LevelGroup;//所有关卡组

	public RectTransform TipsPanel;//提示背景图
	public Image TipsBG;//解锁弹出框背景图
	public RectTransform TipsConect;//解锁弹出框内容
	public Text TipsText;//解锁弹出框提示文字
	public Button TipsSubmitBtn;//解锁按钮

	/// <summary>
	/// Set by UnlockLevelsGroup and read later by ShowTips and BuyLevelsGroup, so it holds the
	/// price of the group most recently opened in the popup.
	/// </summary>
	private int costGemValue;//解锁关卡组需花费的宝石数
	/// <summary>
	/// Upper bound, inclusive, of the groups BuyLevelsGroup unlocks.
	/// </summary>
	private int levelGroupID;//当前解锁的是第几组

	private Date theCommon;
	private Date theLevels;//数据表，存所有关卡的状态
	private Date theLevelGroup;//数据表，存所有关卡组的状态

	/// <summary>
	/// These three totals start at zero and are filled by InitLevels during Start.
	/// </summary>
	private int goldCount;//金币总数
	private int star4Count;//获得4星成就的数量
	private int starCount;//星星总数

	private GameObject effect_ui_unlockLevel;

	// Use this for initialization
	void Start () {
		//获取需要用到的数据表
		theCommon = DateBase.db.SelectKey<Date> ("dates", "common");
		theLevels = DateBase.db.SelectKey<Date>("dates","levels");
		theLevelGroup = DateBase.db.SelectKey<Date>("dates","levelGroup");
		effect_ui_unlockLevel = Resources.Load ("effect/ui/effect_ui_unlockLevel",typeof(GameObject)) as GameObject;
		InitTips ();

		InitLevels ();//初始化所有关卡状态
		RefreshLevelGroup ();//初始化所有关卡组状态

		//显示下方文本
		StarText.text = starCount + "/" + (int)theCommon["starsMax"];
		RefreshGem ();
	}

	#region 解锁所有关卡
	private void UnlockAllLevel(){
		//解锁所有关卡
		for(int i = 0;i < LevelsBtn.Length;i++){
			// Level keys are 1-based ("1_isUnlock") while group keys below are 0-based
			// ("0_isUnlock").
			theLevels [i + 1 + "_isUnlock"] = true;
			DateBase.db.Update<Date> ("dates", theLevels);
		}
		//解锁所有关卡组
		for(int i = 0;i < LevelGroup.Length;i++){
			theLevelGroup[i+"_isUnlock"] = true;
			DateBase.db.Update<Date> ("dates",theLevelGroup);
		}
	}
	#endregion

	#region 刷新宝石
	public void RefreshGem(){
		GemText.text = MonoSingleton<MoneyManager> .Instance.GemValue.ToString();
	}
	#endregion

	#region 刷新整体关卡
	private void RefreshLevelGroup(){
		for (int i = 0; i < LevelGroup.Length; i++) {
			// Group i maps directly to LevelGroup[i]. A locked group hides its grid and shows a
			// slider of current stars against its "_unlockValue", for example 12 / 30.
			if ((bool)theLevelGroup [i + "_isUnlock"]) {
				LevelGroup [i].Find ("grid").gameObject.SetActive (true);
				LevelGroup [i].Find ("lock").gameObject.SetActive (false);
			} else {
				LevelGroup [i].Find ("grid").gameObject.SetActive (false);
				LevelGroup [i].Find ("lock").gameObject.SetActive (true);
				//刷新进度条相关状态
				Slider slider = LevelGroup[i].Find("lock").Find("Slider").GetComponent<Slider>();
				slider.maxValue = (int)theLevelGroup[i + "_unlockValue"];
				slider.value = starCount;
				Text starText = slider.transform.Find("starText").GetComponent<Text>();
				starText.text = starCount + " / " + (int)theLevelGroup[i + "_unlockValue"];
			}
		}
	}
	#endregion

	#region 刷新所有关卡
	private void InitLevels(){
		for (int i = 0; i < LevelsBtn.Length; i++) {
			//获取当前关卡状态
			if ((bool)theLevels [i + 1 + "_isUnlock"]) {
				LevelsBtn [i].interactable = true;
				LevelsBtn [i].transform.FindChild ("lock").gameObject.SetActive (false);
			} else {
				LevelsBtn [i].interactable = false;
				LevelsBtn [i].transform.FindChild ("lock").gameObject.SetActive (true);
			}
			//初始化当前关卡满足几星
			int count = 0;
			// count is how many of the four flags "_stars1".."_stars4" are true, not the highest
			// one reached. With stars1 and stars3 set, count is 2, so only star01 and star02 are
			// shown.
			for(int j = 1;j <= 4;j++){
				if((bool)theLevels[i+1+"_stars"+j]){
					count++;
				}
			}
			//显示当前关满足星星状态
			switch(count){
			case 0:
				Golbal.FindChildren (LevelsBtn [i].transform, "star01").gameObject.SetActive (false);
				Golbal.FindChildren (LevelsBtn [i].transform, "star02").gameObject.SetActive (false);
				Golbal.FindChildren (LevelsBtn [i].transform, "star03").gameObject.SetActive (false);
				Golbal.FindChildren (LevelsBtn [i].transform, "star04").gameObject.SetActive (false);
				break;
			case 1:
				Golbal.FindChildren (LevelsBtn [i].transform, "star01").gameObject.SetActive (true);
				Golbal.FindChildren (LevelsBtn [i].transform, "star02").gameObject.SetActive (false);
				Golbal.FindChildren (LevelsBtn [i].transform, "star03").gameObject.SetActive (false);
				Golbal.FindChildren (LevelsBtn [i].transform, "star04").gameObject.SetActive (false);
				break;
			case 2:
				Golbal.FindChildren (LevelsBtn [i].transform, "star01").gameObject.SetActive (true);
				Golbal.FindChildren (LevelsBtn [i].transform, "star02").gameObject.SetActive (true);
				Golbal.FindChildren (LevelsBtn [i].transform, "star03").gameObject.SetActive (false);
				Golbal.FindChildren (LevelsBtn [i].transform, "star04").gameObject.SetActive (false);
				break;
			case 3:
				Golbal.FindChildren (LevelsBtn [i].transform, "star01").gameObject.SetActive (true);
				Golbal.FindChildren (LevelsBtn [i].transform, "star02").gameObject.SetActive (true);
				Golbal.FindChildren (LevelsBtn [i].transform, "star03").gameObject.SetActive (true);
				Golbal.FindChildren (LevelsBtn [i].transform, "star04").gameObject.SetActive (false);
				break;
			case 4:
				Golbal.FindChildren (LevelsBtn [i].transform, "star01").gameObject.SetActive (true);
				Golbal.FindChildren (LevelsBtn [i].transform, "star02").gameObject.SetActive (true);
				Golbal.FindChildren (LevelsBtn [i].transform, "star03").gameObject.SetActive (true);
				Golbal.FindChildren (LevelsBtn [i].transform, "star04").gameObject.SetActive (true);
				break;
			}
			starCount += count;
			goldCount += (int)theLevels [i + 1 + "_gold"];
			// This counts levels whose fourth-star flag is set, regardless of the other three
			// flags.
			if((bool)theLevels [i + 1 + "_stars4"]){
				star4Count++;
			}
		}
		// 完成成就
		AchievementGetAllGold();
		AchievementGetAllTimeStar();
		AchievementGetAllStars();
	}
	#endregion

	#region 进入游戏
	public void StartGame(int id){
		// The chosen id is stored in Golbal.LevelID before the scene changes.
		Golbal.LevelID = id;
		Application.LoadLevel ("Level");
	}
	#endregion

	#region 返回主菜单界面
	public void ReturnToMain(){
		Application.LoadLevel ("Main");
	}
	#endregion

	#region 加载成就界面
	public void OpenAchievement(){
		Application.LoadLevel ("Achievement");
	}
	#endregion

	#region 加载商店界面
	public void OpenShop(){
		Application.LoadLevel ("Shop");
	}
	#endregion

	#region 加载章节界面
	public void LoadStory(){
		Application.LoadLevel ("Story");
	}
	#endregion

	#region 加载排行榜界面
	public void LoadLeaderboard(){
		if(Application.internetReachability == NetworkReachability.NotReachable){
			// Offline shows a tip and stays on this scene. Otherwise the common record is read
			// fresh from the database and the score is submitted before the leaderboard loads.
			MonoSingleton<TipsManager>.Instance.ShowTips(LanguageManager.Instance.GetTextValue("Tips.网络不可用"), -1);
		}else{
			Date common = DateBase.db.SelectKey<Date>("dates","common");
			int playerScore = (int)common["score"];
			MonoSingleton<UserManager>.Instance.UpdateUserScore(playerScore);
			//唤醒排行榜界面
			Application.LoadLevel("Leaderboard");
		}
	}
	#endregion

	#region 解锁某组关卡
	/// <summary>
	/// 解锁某组关卡
	/// </summary>
	/// <param name="groupID">Group I.</param>
	public void UnlockLevelsGroup(int groupID){
		levelGroupID = groupID;
		// The price is 10 gems per missing star, never below zero. With unlockValue 30 and 24
		// stars it costs 60; with 35 stars it costs 0 and ShowTips offers a free unlock.
		costGemValue = Mathf.Max (0, ((int)theLevelGroup [groupID + "_unlockValue"] - starCount) * 10);
		ShowTips ();
	}
	#endregion

	#region InitTips
	/// <summary>
	/// InitTips
	/// </summary>
	private void InitTips(){
		// Zero-duration tweens snap the background to transparent and the content to scale zero,
		// giving ShowTips its starting point. This method also runs as the completion callback of
		// HideTips.
		TipsPanel.gameObject.SetActive (false);
		TipsBG.DOFade (0, 0);
		TipsConect.DOScale (0, 0);
		TipsText.text = string.Empty;
	}
	#endregion

	#region 显示解锁提示
	/// <summary>
	/// 显示解锁提示
	/// </summary>
	public void ShowTips(){
		AudioController.Play ("pageTurn");
		TipsPanel.gameObject.SetActive (true);
		// The background fades over 2 seconds while the content pops in over 0.3 seconds.
		TipsBG.DOFade (0.8f,2);
		TipsConect.DOScale (Vector2.one, 0.3f).SetEase(Ease.OutBounce);
		// RemoveAllListeners runs in every branch so repeated openings never stack handlers on the
		// confirm button. The affordable branches buy; the short branch shows the gem shortfall
		// and sends the player to the shop scene.
		if(MonoSingleton<MoneyManager>.Instance.IsCanBuyGem(costGemValue)){
			if(costGemValue == 0){
				TipsText.text = string.Format(LanguageManager.Instance.GetTextValue("Tips.免费解锁此篇章"));
				TipsSubmitBtn.onClick.RemoveAllListeners();
				TipsSubmitBtn.onClick.AddListener(BuyLevelsGroup);				
			}else{
				TipsText.text = string.Format(LanguageManager.Instance.GetTextValue("Tips.是否愿意花费宝石来解锁片区"),costGemValue);
				TipsSubmitBtn.onClick.RemoveAllListeners();
				TipsSubmitBtn.onClick.AddListener(BuyLevelsGroup);
			}
		}else{
			TipsText.text = string.Format(LanguageManager.Instance.GetTextValue("Tips.还差多少个宝石才能解锁"), MonoSingleton<MoneyManager>.Instance.GemDifference(costGemValue));
			TipsSubmitBtn.onClick.RemoveAllListeners();
			TipsSubmitBtn.onClick.AddListener(OpenShop);
		}
	}
	#endregion

	#region 隐藏解锁提示
	/// <summary>
	/// 隐藏解锁提示
	/// </summary>
	public void HideTips(){
		// The panel is deactivated only after the 0.5-second fade finishes.
		TipsBG.DOFade (0, 0.5f).OnComplete(InitTips);
		TipsConect.DOScale (Vector2.zero, 0.3f).SetEase(Ease.InBounce);
	}
	#endregion

	#region 购买关卡组
	/// <summary>
	/// 购买关卡组
	/// </summary>
	private void BuyLevelsGroup(){
		AudioController.Play ("victory");
		Instantiate (effect_ui_unlockLevel);
		// A negative amount deducts gems; a free unlock passes zero.
		MonoSingleton<MoneyManager>.Instance.GemCalculation (-costGemValue);//减去花费的宝石数
		// Every group from 0 through the chosen one is unlocked, so buying group 3 also opens
		// groups 0 to 2. The record is saved once after the loop.
		for (int i = 0; i <= levelGroupID; i++) {
			theLevelGroup[i+"_isUnlock"] = true;
		}
		DateBase.db.Update<Date> ("dates",theLevelGroup);
		RefreshGem ();
		HideTips ();
		// Redraws from the in-memory record just updated, using the starCount from Start.
		RefreshLevelGroup ();
	}
	#endregion

	#region 成就数据更新：收集所有金币
	private void AchievementGetAllGold(){
		Date theAchievement = DateBase.db.SelectKey<Date>("dates", "achievement_getAllGold");
		// The stored value is overwritten with this visit's total each time. The state moves from
		// "start" to "complete" only once, so AddScore fires on that transition alone. The record
		// is saved whether or not it changed.
		theAchievement["value"] = goldCount;
		if((int)theAchievement["value"] >= (int)theAchievement["maxValue"]){
			if(theAchievement["state"].ToString() == "start"){
				theAchievement["state"] = "complete";
				AddScore();
			}
		}
		DateBase.db.Update<Date>("dates",theAchievement);
	}
	#endregion

	#region 成就更新：任意时间拿到4颗星
	private void AchievementGetAllTimeStar(){
		Date theAchievement = DateBase.db.SelectKey<Date>("dates","achievement_getAllTimeStars");
		// Same pattern, using the number of four-star levels.
		theAchievement["value"] = star4Count;
		if((int)theAchievement["value"] >= (int)theAchievement["maxValue"]){
			if(theAchievement["state"].ToString() == "start"){
				theAchievement["state"] = "complete";
				AddScore();
			}
		}
		DateBase.db.Update<Date>("dates",theAchievement);
	}
	#endregion

	#region 成就数据更新：完成 所有关卡
	private void AchievementGetAllStars(){
		Date theAchievement = DateBase.db.SelectKey<Date>("dates", "achievement_getAllStars");
		// Same pattern, using the total stars.
		theAchievement ["value"] = starCount;
		if((int)theAchievement["value"] >= (int)theAchievement["maxValue"]){
			if(theAchievement["state"].ToString() == "start"){
				theAchievement["state"] = "complete";
				AddScore();
			}
		}
		DateBase.db.Update<Date>("dates",theAchievement);
	}
	#endregion

	#region 增加游戏分数
	private void AddScore(){
		// Adds 100 to the score on the common record loaded in Start and saves it immediately.
		theCommon ["score"] = (int)theCommon ["score"] + 100;
		DateBase.db.Update<Date> ("dates",theCommon);
	}
	#endregion
}
