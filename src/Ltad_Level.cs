/*
 * Shows interstitial ads when a level is paused, by chance, and when a level is won.
 */
using UnityEngine;
using com.ktplay.autonavi;
using LitJson;
using com.ktplay.gameanalytics.wgc;

public class Ltad_Level : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void ShowGamePauseAD()
	{
		// The integer Random.Range excludes its upper bound, giving 1 to 100; values 1 to 30 show
		// the ad, a 30% chance.
		int randomPercent = Random.Range (1, 101);//设定关卡退出百分比，1~100数值即为百分比数值
		if (randomPercent <= 30) {
			Adunion4Unity.Instance.showInterstitialAd("gamepause");//显示暂停广告
		} 
	}

	public void ShowGameWinAD()
	{
		// Only from level 4 on, e.g. LevelID 3 shows nothing.
		if (Golbal.LevelID > 3) {
			//显示获胜界面才读取插屏广告，不会打断用户连续通关体验
			Adunion4Unity.Instance.showInterstitialAd("gamegift");
		} 
	}
}
