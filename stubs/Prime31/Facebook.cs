// Stand-in of the Prime31 Facebook Android plug-in (a sign-in service): sign-in and permissions succeed, a post
// is kept, and each answer comes on the next frame.
using System;
using System.Collections.Generic;
using Prime31;
using UnityEngine;

public enum FacebookSessionDefaultAudience { Everyone }

public static class FacebookAndroid
{
	static bool session;
	static List<string> permissions = new List<string>();
	public static void init(bool printDebug) => StandIns.ask("Facebook.init");
	public static bool isSessionValid() => session;
	public static List<string> getSessionPermissions() => permissions;

	public static void loginWithReadPermissions(string[] readPermissions)
	{
		StandIns.ask("Facebook.login");
		Host.Later(() =>
		{
			session = true;
			permissions.AddRange(readPermissions);
			FacebookManager.sessionOpenedEvent?.Invoke();
		});
	}

	public static void reauthorizeWithPublishPermissions(string[] publishPermissions, FacebookSessionDefaultAudience audience)
	{
		StandIns.ask("Facebook.reauthorizeWithPublishPermissions");
		Host.Later(() =>
		{
			permissions.AddRange(publishPermissions);
			FacebookManager.reauthorizationSucceededEvent?.Invoke();
		});
	}
}

public static class FacebookManager
{
	public static Action sessionOpenedEvent, reauthorizationSucceededEvent;
	public static Action<Dictionary<string, object>> shareDialogSucceededEvent;
	public static Action<P31Error> shareDialogFailedEvent;
}

public class Facebook
{
	public static Facebook instance = new Facebook();

	public void postMessageWithLinkAndLinkToImage(string message, string link, string linkName, string linkToImage, string caption, Action<string, object> completionHandler)
	{
		StandIns.ask("Facebook.post " + message);
		Host.Later(() => completionHandler(null, message));
	}
}
