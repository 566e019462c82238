/*
 * Counts game entries in the "analytics" record and shows a start interstitial on every entry but
 * the first; it also offers an exit ad.
 */
using UnityEngine;
using com.ktplay.autonavi;
using LitJson;
using com.ktplay.gameanalytics.wgc;

public class Ltad_Main : MonoBehaviour {

	// Use this for initialization
	void Start () {
		ShowGameStartAD ();
	}

	void ShowGameStartAD()
	{
		DateBase.Date analyticsDate = DateBase.db.SelectKey<DateBase.Date>("dates","analytics");
			int enterGameTimes = (int)analyticsDate["enterGameTimes"];
			// On first launch the stored count is 0, so no ad shows and 1 is saved; later launches
			// read 1 or more.
			if(enterGameTimes > 0)
			{
				Adunion4Unity.Instance.showInterstitialAd("gamestart");
			}
		enterGameTimes++;
		analyticsDate["enterGameTimes"] = enterGameTimes;
		DateBase.db.Update<DateBase.Date>("dates",analyticsDate);
	}
	public void ShowQuitGameAD()
	{
		Adunion4Unity.Instance.showInterstitialAd("gameexit");
	}
}
