// Stand-in of the Prime31 Flurry Android plug-in (an analytics service): keeps the session and the events logged.
public static class FlurryAndroid
{
	public static void onStartSession(string apiKey, bool initializeInMainThread, bool enableTestAds) => StandIns.ask("Flurry.onStartSession");
	public static void logEvent(string eventName) => StandIns.ask("Flurry.logEvent " + eventName);
}
