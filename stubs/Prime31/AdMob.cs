// Stand-in of the Prime31 AdMob Android plug-in (an ad service): keeps what was asked; the player closes
// an interstitial on the frame after it shows.
using System;
using UnityEngine;

public enum AdMobAndroidAd { admob_320x50_Banner }

public enum AdMobAdPlacement { Bottom_Right }

public static class AdMobAndroid
{
	public static void init(string publisherId) => StandIns.ask("AdMob.init " + publisherId);
	public static void requestInterstital(string interstitialUnitId) => StandIns.ask("AdMob.requestInterstital");
	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement) => StandIns.ask("AdMob.createBanner " + type);
	public static void hideBanner(bool shouldHide) => StandIns.ask("AdMob.hideBanner " + shouldHide);

	public static void displayInterstital()
	{
		StandIns.ask("AdMob.displayInterstital");
		Host.Later(() => AdMobAndroidManager.interstitialDismissingScreenEvent?.Invoke());
	}
}

public static class AdMobAndroidManager
{
	public static Action<string> failedToReceiveAdEvent;
	public static Action interstitialDismissingScreenEvent;
}
