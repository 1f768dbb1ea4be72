// Stand-in of the RateMe plug-in (the store's rate prompt): keeps what was asked; the prompt waits for the player.
using System;

public static class RateMe
{
	public static void setRemindMeDelay(TimeSpan delay) => StandIns.ask("RateMe.setRemindMeDelay");
	public static void askToRate(string appId, string title, string message, string rateButton, string remindButton, string cancelButton) => StandIns.ask("RateMe.askToRate " + appId);
}

public static class RateMeListener
{
	public static Action OnRateClickedEvent, OnRemindMeClickedEvent;
}
