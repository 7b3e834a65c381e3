// Stand-in for TsAdsManager, the game's bridge to its ad networks (AdMob, Unity Ads, Chartboost)
// and to the store's rating page. It shows nothing: each request prints one line naming itself.
using System;
using System.Runtime.CompilerServices;

public static class TsAdsManager
{
	public static void InitializeAdmobInterstitial () => Request ();

	public static void ShowAdmobInterstitial () => Request ();

	public static void ShowUnityAd () => Request ();

	public static void ShowChartboost () => Request ();

	public static void RateUs () => Request ();

	static void Request ([CallerMemberName] string name = null) => Console.WriteLine ("TsAdsManager: " + name);
}
