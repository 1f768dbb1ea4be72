// Stand-in of the Prime31 Play Game Services plug-in (a sign-in service): sign-in succeeds on the next frame;
// what is shown or unlocked is kept.
using System;
using UnityEngine;

public enum GPGLeaderboardTimeScope { AllTime }

public static class PlayGameServices
{
	static bool signedIn;
	public static void init(string clientId, bool requestScope, bool fetchAfterSignIn, bool pauseWhileShowing) => StandIns.ask("PlayGameServices.init");
	public static bool isSignedIn() => signedIn;
	public static void showLeaderboard(string leaderboardId, GPGLeaderboardTimeScope timeScope) => StandIns.ask("PlayGameServices.showLeaderboard " + leaderboardId);
	public static void showAchievements() => StandIns.ask("PlayGameServices.showAchievements");
	public static void unlockAchievement(string achievementId, bool showsCompletionNotification) => StandIns.ask("PlayGameServices.unlockAchievement " + achievementId);

	public static void authenticate()
	{
		StandIns.ask("PlayGameServices.authenticate");
		Host.Later(() =>
		{
			signedIn = true;
			GPGManager.authenticationSucceededEvent?.Invoke("player");
		});
	}
}

public static class GPGManager
{
	public static Action<string> authenticationSucceededEvent;
}
