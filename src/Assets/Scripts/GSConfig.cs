/*
 * Sets up Google Play Games on mobile builds and unlocks achievements from saved progress. Start
 * initialises the service and subscribes to successful authentication, which sets isSignG.
 * OnDisable unsubscribes under the same LoadXML.ForMobile check. checkAchievements compares
 * PlayerPrefs values against fixed thresholds and unlocks each achievement whose threshold is met.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour
{
	/// <summary>
	/// Only ever set to true; nothing in this class clears it.
	/// </summary>
	public static bool isSignG;

	public static string LB_1 = "YOUR_LEADERBOARD_ID";
	public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
	public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
	public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
	public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
	public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";
	public static string ACH_6 = "YOUR_ACHIEVEMENT_ID_6";
	public static string ACH_7 = "YOUR_ACHIEVEMENT_ID_7";
	public static string ACH_8 = "YOUR_ACHIEVEMENT_ID_8";
	public static string ACH_9 = "YOUR_ACHIEVEMENT_ID_9";
	public static string ACH_10 = "YOUR_ACHIEVEMENT_ID_10";

	void Start()
	{
		if(LoadXML.ForMobile)
		{
			PlayGameServices.init( "YOUR_PLAY_GAMES_APP_ID", true, true, true );
			GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		}
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	void OnDisable()
	{
		if(LoadXML.ForMobile)
			GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;	
	}
	void authenticationSucceededEvent( string param )
	{
		isSignG = true;
	}
	/// <summary>
	/// The thresholds overlap, so a BestDistance of 2500 unlocks both ACH_2 and ACH_3. Every call
	/// repeats the unlock requests for all achievements already earned, and on non-mobile builds it
	/// does nothing.
	/// </summary>
	public static void checkAchievements()
	{
		if(LoadXML.ForMobile)
		{
		// GameEnums.FirstCrashed serves as the PlayerPrefs key here, and the stored value must be
		// the string true.
		if(PlayerPrefs.GetString(GameEnums.FirstCrashed) == "true")
			PlayGameServices.unlockAchievement(ACH_1,true);
		if(	 PlayerPrefs.GetInt(GameEnums.BestDistance) >= 1000 )
			PlayGameServices.unlockAchievement(ACH_2,true);
		if(	 PlayerPrefs.GetInt(GameEnums.BestDistance) >= 2000 )
			PlayGameServices.unlockAchievement(ACH_3,true);
		if(	 PlayerPrefs.GetInt(GameEnums.BestDistance) >= 5000 )
			PlayGameServices.unlockAchievement(ACH_4,true);
		if(	 PlayerPrefs.GetInt(GameEnums.BestDistance) >= 10000 )
			PlayGameServices.unlockAchievement(ACH_5,true);
		if(	 PlayerPrefs.GetString(GameEnums.AllVehiclesUnlock) == "true" )
			PlayGameServices.unlockAchievement(ACH_6,true);
		if(	 PlayerPrefs.GetInt(GameEnums.totalScore) >= 1000 )
			PlayGameServices.unlockAchievement(ACH_7,true);
		if(	 PlayerPrefs.GetInt(GameEnums.totalScore) >= 5000 )
			PlayGameServices.unlockAchievement(ACH_8,true);
		if(	 PlayerPrefs.GetInt(GameEnums.totalScore) >= 10000 )
			PlayGameServices.unlockAchievement(ACH_9,true);
		if(	 PlayerPrefs.GetInt(GameEnums.BestDistance) >= 50000 )
			PlayGameServices.unlockAchievement(ACH_10,true);
		}
	}
}
