// Stand-in of the Prime31 Chartboost Android plug-in (an ad service): keeps what was asked and answers on the next frame.
using System;
using UnityEngine;

public static class ChartboostAndroid
{
	public static void init(string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession) => StandIns.ask("Chartboost.init " + appId);

	public static void cacheInterstitial(string location)
	{
		StandIns.ask("Chartboost.cacheInterstitial " + location);
		Host.Later(() => ChartboostAndroidManager.didCacheInterstitialEvent?.Invoke(location));
	}

	public static void showInterstitial(string location)
	{
		StandIns.ask("Chartboost.showInterstitial " + location);
		Host.Later(() => ChartboostAndroidManager.didFinishInterstitialEvent?.Invoke(location));
	}
}

public static class ChartboostAndroidManager
{
	public static Action<string> didCacheInterstitialEvent, didFinishInterstitialEvent;
}
