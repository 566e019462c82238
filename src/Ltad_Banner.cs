/*
 * On scene start, shows or hides the bottom-centre banner ad according to the loaded scene's name.
 */
using UnityEngine;
using com.ktplay.autonavi;
using com.ktplay.gameanalytics.wgc;

public class Ltad_Banner : MonoBehaviour {
	// Use this for initialization
	void Start () {
		BannerInit ();
	}

	//banner页面出现条件设定（若需要修改，只要将以下场景名称修改成需要的名称即可）
	void BannerInit()
	{
		// Scenes not listed here make no call, so the banner is neither shown nor hidden by this
		// component.
		switch(Application.loadedLevelName)
		{
		case "StartUp":
			CloseBanner();
			break;
		case "Main":
			CloseBanner();
			break;
		case "Story":
			CloseBanner();
			break;
		case "Shop":
			ShowBanner();
			break;
		case "LevelChoose":
			ShowBanner();
			break;
		case "Leaderboard":
			ShowBanner();
			break;
		case "Achievement":
			ShowBanner();
			break;
		case "Level":
			ShowBanner();
			break;
		}
	}
	
	public void ShowBanner()
	{
		Adunion4Unity.Instance.showBannerAd(AdunionADPostion.BOTTOMCENTER);//位置可设定
	}

	public void CloseBanner()
	{
		//隐藏Banner界面 
		Adunion4Unity.Instance.closeBannerAd();
	}
}
