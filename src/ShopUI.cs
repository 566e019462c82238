/*
 * Runs the shop screen. On Start it counts a visit toward an achievement, sways the title, and
 * shows the gem balance and the life offer. Gems are added by pack, and 500 gems buy one extra
 * life, with the offer counting down to five stored lives.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using iBoxDB.LocalServer;
using SmartLocalization;

public class ShopUI : MonoBehaviour {
	
	public RectTransform Title;
	public Text GemText;
	
	public Transform ChangeTrans;
	public Text ChangeText;
	
	private int changeValue;
	
	void Start () {
		
		AchievementEnterShop();
		
		// The instant set to -2 gives the yoyo a fixed start, and SetUpdate(true) keeps it running
		// while the time scale is zero.
		Title.DORotate(new Vector3( 0 , 0 , -2 ) , 0).SetUpdate(true);
		Title.DORotate(new Vector3( 0 , 0 , 2 ) , 1).SetEase(Ease.InOutSine).SetLoops(-1,LoopType.Yoyo).SetUpdate(true);
		
		RefreshGem();
		RefreshChangeTrans();
	}
	
	public void RefreshGem(){
		GemText.text = MoneyManager.Instance.GemValue.ToString();
	}
	
	public void BuyGem( int typeID ){
		// IDs 1, 2 and 3 add 100, 680 and 1500 gems; any other ID adds none but still refreshes.
		switch (typeID) {
		case 1 :
			MoneyManager.Instance.GemCalculation(100);
			break;
		case 2 :
			MoneyManager.Instance.GemCalculation(680);
			break;
		case 3 :
			MoneyManager.Instance.GemCalculation(1500);
			break;
		}
		RefreshGem();
	}
	
	private void RefreshChangeTrans(){
		
		DateBase.Date theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
		// Life 3 gives 2 remaining, shown in the text. At 0 the panel hides, and a negative result
		// changes nothing.
		changeValue = 5 - (int)theCommon["life"];
		
		if( changeValue > 0 ){
			ChangeText.text = string.Format ( LanguageManager.Instance.GetTextValue("商城.上限"), changeValue );
			ChangeTrans.gameObject.SetActive( true );
		}else if( changeValue == 0 ){
			ChangeText.text = "+1上限<color=yellow>已购完</color>";
			ChangeTrans.gameObject.SetActive( false );
		}
	}
	
	public void ChangeGemToLife(){
		if( MoneyManager.Instance.IsCanBuyGem(500) ){
			// Spends the gems first, then adds the life to a fresh read of common, since
			// GemCalculation has just rewritten that record.
			MoneyManager.Instance.GemCalculation(-500);
			
			DateBase.Date theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
			theCommon["life"] = (int)theCommon["life"] + 1;
			DateBase.db.Update<DateBase.Date>("dates",theCommon);
			
			RefreshGem();
			RefreshChangeTrans();
			TipsManager.Instance.ShowTips( LanguageManager.Instance.GetTextValue("购买.购买成功") , 1 );
		}else{
			TipsManager.Instance.ShowTips( LanguageManager.Instance.GetTextValue("购买.购买失败") , -1 );
		}
	}
	
	public void ReturnToLevelChoose(){
		Application.LoadLevel( "LevelChoose" );
	}
	
	private void AchievementEnterShop(){
		DateBase.Date theDate = DateBase.db.SelectKey<DateBase.Date>("dates","achievement_enterShop1000");
		theDate["value"] = (int)theDate["value"] + 1;
		if( (int)theDate["value"] >= (int)theDate["maxValue"] && theDate["state"].ToString() == "start" ){
			theDate["state"] = "complete";
			DateBase.Date theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
			theCommon["score"] = (int)theCommon["score"] + 100;
			DateBase.db.Update<DateBase.Date>("dates",theCommon);
		}
		DateBase.db.Update<DateBase.Date>("dates",theDate);
	}
	
}
