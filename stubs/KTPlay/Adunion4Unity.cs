// Stand-in for the KTPlay ad union SDK (com.ktplay.autonavi / com.ktplay.gameanalytics.wgc): shows no ad,
// prints what it would show.
using System;

namespace com.ktplay.gameanalytics.wgc
{
	public enum AdunionADPostion { TOPCENTER, BOTTOMCENTER, TOPLEFT, TOPRIGHT, BOTTOMLEFT, BOTTOMRIGHT }
}

namespace com.ktplay.autonavi
{
	using com.ktplay.gameanalytics.wgc;

	public class Adunion4Unity
	{
		public static readonly Adunion4Unity Instance = new Adunion4Unity();

		public void showBannerAd(AdunionADPostion position) => Console.WriteLine("Ad: banner shown at " + position);
		public void closeBannerAd() => Console.WriteLine("Ad: banner closed");
		public void showInterstitialAd(string placement) => Console.WriteLine("Ad: interstitial " + placement);
	}
}
