/*
 * Persistent singleton that boots the mobile game: on mobile builds it sets up the Facebook,
 * AdMob, Chartboost, rate-prompt and Flurry plugins, seeds default PlayerPrefs keys, then loads
 * the menu scene. Scene scripts call runActions with a page name, and loadActions then plays that
 * page's action list from LoadXML as interstitials, a rate prompt or a promo prefab. Static
 * one-shot flags stop the share, rate and buy buttons from firing twice until resetAll re-arms
 * them on disable. Facebook posting is a chain of event handlers that log in, request publish
 * permission and then retry the post.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

public class gameConfigs : MonoBehaviour
{
	public static bool isLoggedinOnFacebook;
	public static bool haspublishpermissions;
	/// <summary>
	/// Set in Awake to this instance so static callers can reach it.
	/// </summary>
	public static gameConfigs mee;
	private static AndroidJavaObject pushwoosh;
	public static bool rateClickedOnce, promoteClickOnce;
	private static bool mgClickedOnce, FbClickedOnce, buyProClickedOnce, gamePromoClickedOnce, gamePromoClickedOnce2;
	/// <summary>
	/// Counts calls that pass the gates in showAdMobAd; once it exceeds LoadXML.AdmobMaxReq,
	/// Chartboost is shown instead of AdMob.
	/// </summary>
	public static int adMobsCount;
	public static bool sharedSuccess;
	/// <summary>
	/// Time.time of the last interstitial dismissal; Update sets AdMobReqDone back to true 10
	/// seconds after it.
	/// </summary>
	public static float delaytoAdMobReq;
	public static bool rated;
	/// <summary>
	/// Starts at -60 so the first showAdMobAd check passes once Time.time exceeds AdmobTimer minus
	/// 60, which is at once if AdmobTimer is 60 or less.
	/// </summary>
	public static float adShownAt = -60;
	public static string APP_ID = "com.timuzsolutions.futureracing3d";
	public static bool AdMobReqDone = true;
	/// <summary>
	/// Set when Escape is pressed in forRateCheck and cleared by either rate-prompt button.
	/// </summary>
	public static bool backClicked = false;
	void Awake()
	{
		
				// Keeps this object, and with it the plugin event subscriptions made in Start,
				// alive when the menu scene loads.
				DontDestroyOnLoad (this.gameObject);
			print ("AWAke function called in gameconfigs");
				mee = this;
	}
	void Start()
	{
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Plugin setup runs only when LoadXML.ForMobile is true; runActions likewise returns early
		// otherwise.
		if (LoadXML.ForMobile) {
						FacebookAndroid.init (true);
						AdMobAndroid.init (LoadXML.ADMOB_ID);
						// Preloads the first interstitial so showAdMobAd has one to display; later
						// ones are requested after each dismissal.
						AdMobAndroid.requestInterstital (LoadXML.ADMOB_ID);
						AdMobAndroidManager.failedToReceiveAdEvent += failedToReceiveAdEvent;
						AdMobAndroidManager.interstitialDismissingScreenEvent += interstitialDismissingScreenEvent;

						ChartboostAndroid.init (LoadXML.CHARTBOOST_ID, LoadXML.CHARTBOOST_ID2, true);
						// Caches under the splash-screen location, the same one every
						// ChartboostAndroid.showInterstitial call in this class uses.
						ChartboostAndroid.cacheInterstitial ("splash-screen");
						ChartboostAndroidManager.didCacheInterstitialEvent += didCacheInterstitialEvent;
						ChartboostAndroidManager.didFinishInterstitialEvent += didFinishInterstitialEvent;
				

			
					
						// A one-second remind delay, so choosing remind-me lets the prompt return
						// almost at once.
						RateMe.setRemindMeDelay(new System.TimeSpan(0, 0, 0, 1));
						RateMeListener.OnRateClickedEvent += OnRateClicked;
						RateMeListener.OnRemindMeClickedEvent += OnRemindMeClicked;

						
				}
		// Each key is written only when absent, so saved progress, unlocks and a bought no-ads
		// flag survive restarts; showAdMobAd and loadActions test NoAdsDone against the exact
		// string true.
		if (!PlayerPrefs.HasKey (GameEnums.NoAdsDone)) {
			PlayerPrefs.SetString(GameEnums.NoAdsDone ,"false");
		}
		if (!PlayerPrefs.HasKey (GameEnums.FirstCrashed)) {
			PlayerPrefs.SetString(GameEnums.FirstCrashed , "false");
		}
		if (!PlayerPrefs.HasKey (GameEnums.BestDistance)) {
			PlayerPrefs.SetInt(GameEnums.BestDistance , 0);
		}
		
		if(!PlayerPrefs.HasKey(GameEnums.Vehicles2Unlockedd)){
			PlayerPrefs.SetString(GameEnums.Vehicles2Unlockedd,"Locked");
		}

		if(!PlayerPrefs.HasKey(GameEnums.Vehicles3Unlockedd)){
			PlayerPrefs.SetString(GameEnums.Vehicles3Unlockedd,"Locked");
		}
		if(!PlayerPrefs.HasKey(GameEnums.Vehicles4Unlockedd)){
			PlayerPrefs.SetString(GameEnums.Vehicles4Unlockedd,"Locked");
		}
		if(!PlayerPrefs.HasKey(GameEnums.Vehicles5Unlockedd)){
			PlayerPrefs.SetString(GameEnums.Vehicles5Unlockedd,"Locked");
		}
		if(!PlayerPrefs.HasKey(GameEnums.Vehicles6Unlockedd)){
			PlayerPrefs.SetString(GameEnums.Vehicles6Unlockedd,"Locked");
		}
		if(!PlayerPrefs.HasKey(GameEnums.Vehicles7Unlockedd)){
			PlayerPrefs.SetString(GameEnums.Vehicles7Unlockedd,"Locked");
		}
		if(!PlayerPrefs.HasKey(GameEnums.Vehicles8Unlockedd)){
			PlayerPrefs.SetString(GameEnums.Vehicles8Unlockedd,"Locked");
		}
		if(!PlayerPrefs.HasKey(GameEnums.Vehicles9Unlockedd)){
			PlayerPrefs.SetString(GameEnums.Vehicles9Unlockedd,"Locked");
		}
		if(!PlayerPrefs.HasKey(GameEnums.totalScore)){
			PlayerPrefs.SetInt(GameEnums.totalScore,0);
		}
		if (!PlayerPrefs.HasKey ("newgamename")) {
			PlayerPrefs.SetString("newgamename","somegame");
		}
		if (!PlayerPrefs.HasKey ("oldgames")) {
			PlayerPrefs.SetString("oldgames", "alloldgames");
		}

		
		
				if (LoadXML.ForMobile) {
						// The banner is created once here; runActions hides it on each call.
						AdMobAndroid.createBanner (AdMobAndroidAd.admob_320x50_Banner, AdMobAdPlacement.Bottom_Right);
						FlurryAndroid.onStartSession ("YOUR_FLURRY_API_KEY", true, true);	
				}
		
		// Loaded last so every default above exists before menu scripts read PlayerPrefs.
		Application.LoadLevel ("menu");
	}
	
	void ResetAllPLayerPrefs()
	{
	}

	void UnlockAllPlayerPrefs()
	{
	}

	void didCacheInterstitialEvent(string location)
	{
		Debug.Log( "didCacheInterstitialEvent: " + location );
	}
	void didFinishInterstitialEvent(string param)
	{
		Debug.Log("didFinishInterstitialEvent: " + param);
	}


	

	/// <summary>
	/// Re-arms the share, rate, buy and promo-game flags; called from OnDisable.
	/// </summary>
	public static void resetAll()
	{
		rateClickedOnce = false;
		mgClickedOnce = false;
		FbClickedOnce = false;
		buyProClickedOnce = false;
		gamePromoClickedOnce = false;
		gamePromoClickedOnce2 = false;
	}
	
	
	/// <summary>
	/// FbClickedOnce makes later taps do nothing until resetAll runs.
	/// </summary>
	public static void postOnFacebook()
	{
		if (!FbClickedOnce) 
		{
			FbClickedOnce = true;
			
			facebookfunctionforpost();
			
		}
	}
	/// <summary>
	/// Reads session state fresh each call and takes one path: not logged in asks for read login
	/// and waits for sessionOpenedEvent; logged in without publish_actions asks for it and waits
	/// for reauthorizationSucceededEvent; otherwise it posts. That handler calls back here, so
	/// after login the post happens on a later pass.
	/// </summary>
	public static void facebookfunctionforpost()
	{
				isLoggedinOnFacebook = FacebookAndroid.isSessionValid ();
				haspublishpermissions = FacebookAndroid.getSessionPermissions().Contains( "publish_actions" );
		if (!isLoggedinOnFacebook) {
						FacebookAndroid.loginWithReadPermissions (new string[]{"email"});
						FacebookManager.sessionOpenedEvent += sessionOpenedEvent;
				} else {
						if (haspublishpermissions) {
								Facebook.instance.postMessageWithLinkAndLinkToImage ("Get behind the wheel of the iconic future sports cars.",
					                                                  "https://play.google.com/store/apps/details?id=com.timuzsolutions.futureracing3d",
					                                                  "FUTURE RACING 3D",
					                                                  "http://images.example/mg/futureracing3d/main.png",
					                                                  "start your engines Now!", completionHandler);

								// Both share handlers unsubscribe themselves when they fire.
								FacebookManager.shareDialogSucceededEvent += shareDialogSucceededEvent;
								FacebookManager.shareDialogFailedEvent += shareDialogFailedEvent;
						} else {
								FacebookAndroid.reauthorizeWithPublishPermissions (new string[]{"publish_actions"}, FacebookSessionDefaultAudience.Everyone);
								FacebookManager.reauthorizationSucceededEvent += reauthorizationSucceededEvent;
						}
				}
	}
	public static void sessionOpenedEvent()
	{
		// Unsubscribing first means a later session open does not repeat the permission request.
		FacebookManager.sessionOpenedEvent -= sessionOpenedEvent;
				FacebookAndroid.reauthorizeWithPublishPermissions (new string[]{"publish_actions"}, FacebookSessionDefaultAudience.Everyone);
		FacebookManager.reauthorizationSucceededEvent +=reauthorizationSucceededEvent;
	}
	public static void reauthorizationSucceededEvent()
	{
				FacebookManager.reauthorizationSucceededEvent -= reauthorizationSucceededEvent;
				// Re-enters with publish permission now granted, which reaches the posting branch.
				facebookfunctionforpost ();
	}
	public static void shareDialogSucceededEvent(Dictionary<string,object> dict)
		{
	FacebookManager.shareDialogSucceededEvent -= shareDialogSucceededEvent;
				Debug.Log ("shareDialogSucceededEvent");
	                Utils.logObject (dict);
			// Adds a 5000 point reward to the stored total score.
			PlayerPrefs.SetInt (GameEnums.totalScore, (PlayerPrefs.GetInt (GameEnums.totalScore) + 5000));
			sharedSuccess = true;
		}
	public static void shareDialogFailedEvent(P31Error error)
		{
				FacebookManager.shareDialogFailedEvent -= shareDialogFailedEvent;

				Debug.Log("shareDialogFailedEvent");
		}
	/// <summary>
	/// Callback for the post; a null error counts as success and adds 5000 to totalScore.
	/// </summary>
	public static void completionHandler( string error, object result )
		{
	if (error != null) {
			Debug.LogError (error);
				} else {
			       Utils.logObject (result);
				PlayerPrefs.SetInt (GameEnums.totalScore, (PlayerPrefs.GetInt (GameEnums.totalScore) + 5000));
				}
		}

	public static void moreGames()
	{
	if (!mgClickedOnce) {
			WebViewTest.mee.showWebView ();
						}
	}

	/// <summary>
	/// Opens the store page once; rateClickedOnce blocks repeats until resetAll.
	/// </summary>
	public static void rateUs()
	{
		if (!rateClickedOnce) 
		{
		Application.OpenURL("market://details?id=com.timuzsolutions.futureracing3d");
			rateClickedOnce = true;			
		}
	}
	public static void buyPro()
	{
		if (!buyProClickedOnce) 
		{
			Application.OpenURL ("market://details?id=com.timuzsolutions.futureracing3d");
			buyProClickedOnce = true;
		}
	}
	public static void promoUs()
	{
		if (!promoteClickOnce) 
		{
			Application.OpenURL (LoadXML.imgLinkTo);
			promoteClickOnce = true;
		}
	}


	void failedToReceiveAdEvent( string error )
	{	
		
	}
	/// <summary>
	/// After an interstitial closes, records the time and requests the next one; AdMobReqDone stays
	/// false until Update sees 10 seconds pass.
	/// </summary>
	void interstitialDismissingScreenEvent()
	{
		delaytoAdMobReq = Time.time;
		AdMobReqDone = false;
		AdMobAndroid.requestInterstital (LoadXML.ADMOB_ID);
		Debug.Log ("interstitialDismissingScreenEvent");

	}

	void showAdMobAd()
	{
	// Three gates: AdmobTimer seconds since the last AdMob display, no-ads not bought, and the
	// request count. With AdmobTimer 30 and AdmobMaxReq 3: shown at t=40, a call at t=60 is
	// skipped; counts 0 to 3 show AdMob, from 4 on Chartboost. adShownAt moves only on AdMob, so
	// Chartboost shows do not restart the timer.
	if (Time.time > (adShownAt + LoadXML.AdmobTimer)) {
				if (PlayerPrefs.GetString (GameEnums.NoAdsDone) != "true") {
						if (adMobsCount > LoadXML.AdmobMaxReq) {
								ChartboostAndroid.showInterstitial ("splash-screen");
						} else {
								adShownAt = Time.time;
								AdMobAndroid.displayInterstital ();
						}
						adMobsCount++;
						print ("adMobsCount" + adMobsCount);
				}
		}
	}
	/// <summary>
	/// Escape, which Android's back button maps to, closes the more-games web view if it is
	/// showing, otherwise quits through WebViewTest.
	/// </summary>
	void forRateCheck()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Debug.Log("unity Clicked...onEscp");
			backClicked = true;
			if(WebViewTest.ismoreGamesShowing)
			{
			Debug.Log("unity Hidinggg clicked hideWebView");
				WebViewTest.mee.hideWebView();
			}
			else
			{
			Debug.Log("unity EEEEEEEEEEEEEscape clicked");
				WebViewTest.mee.quitGame(); 
			}	
		} else {
			
		}
	}

	public void OnRateClicked()
	{
		backClicked = false;
		Debug.Log("RateMePluginExample - Rate button clicked");

	}
	
	public void OnRemindMeClicked() 
	{
		Debug.Log("Rate RemindMe button clicked backClicked" + backClicked);
		
				backClicked = false;
		
	}



	void OnDisable()
	{
		resetAll ();
		
	}
	void Update()
	{
	
	
				forRateCheck ();
	
		// Example: dismissed at t=100, the flag becomes true once Time.time passes 110.
		if (Time.time > (delaytoAdMobReq + 10) && !AdMobReqDone) {
				AdMobReqDone = true;
		}
	}
		
	/// <summary>
	/// Entry point for scene scripts: hides the banner, runs the action list LoadXML holds for a
	/// known page and logs the page to Flurry, and to Analytics when Analytics.Instance is set. Any
	/// other name is logged as Action_name_levelNo and runs no ads.
	/// </summary>
	public void runActions (string action,int levelNo)
	{
		if (!LoadXML.ForMobile) {
			print ("runActions..You Don't Have Mobile..?");
						return;
				}
	print ("Unittyy Running ADActions"+action);
	AdMobAndroid.hideBanner (true);
	if (action == LoadXML.MENU_page) {
			loadActions (LoadXML.MENUfs);
			FlurryAndroid.logEvent ("Menu");
			if(Analytics.Instance)
			{
			Analytics.gua.sendEventHit ("pages", "Menu");
			}
		} else if (action == LoadXML.INGAME_page) {
			loadActions (LoadXML.INGAMEfs);
			FlurryAndroid.logEvent ("InGame " + levelNo);
			if(Analytics.Instance)
			{
				Analytics.gua.sendEventHit ("pages", "InGame " + levelNo);
			}
		} else if (action == LoadXML.LEVELCOMPLETE_page) {
			loadActions (LoadXML.LEVELCOMPLETEfs);
			FlurryAndroid.logEvent ("LevelComplete " + levelNo);
			if(Analytics.Instance)
			{
				Analytics.gua.sendEventHit ("pages", "LevelComplete " + levelNo);
			}
		} else if (action == LoadXML.LEVELFAIL_page) {
			loadActions (LoadXML.LEVELFAILfs);
			FlurryAndroid.logEvent ("LevelFail " + levelNo);
			if(Analytics.Instance)
			{
				Analytics.gua.sendEventHit ("pages", "LevelFail " + levelNo);
			}
		} else {
			FlurryAndroid.logEvent ("Action_" + action + "_" + levelNo);
			if(Analytics.Instance)
			{
				Analytics.gua.sendEventHit ("Action ", action);
			}
		}
			
	}
	private string action = string.Empty;
	int k = 0;
	/// <summary>
	/// Runs entries in list order, so a list such as Admob then Rate shows an interstitial and then
	/// the rate prompt; entries matching no known action are skipped.
	/// </summary>
	void loadActions(List<string> allActions)
	{
		for ( k = 0; k < allActions.Count; k++) {
						action = allActions [k];
			Debug.Log ("unity Run Action****************" + action);
			if (action == LoadXML.ACTION_Admob) {
								showAdMobAd ();
						} else if (action == LoadXML.ACTION_Chart) {
								// Needs the menu shown more than twice and no-ads not bought; it
								// bypasses the AdMob timer and counter.
								if ((Menu_pg.showedtimes > 2) && (PlayerPrefs.GetString (GameEnums.NoAdsDone) != "true")) {

								ChartboostAndroid.showInterstitial ("splash-screen");
								}
						} else if (action == LoadXML.ACTION_Rate) {
						RateMe.askToRate(APP_ID, "Congratulationsss..", "Please Rate AeroPlane Parking 3D", "Rate", null, "Cancle");
			} else if (action == LoadXML.ACTION_Promo) {
				print ("can load Promo Img");
								// Spawns the PromoSet prefab from Resources.
								Instantiate (Resources.Load ("PromoSet"));
						}
				}

	}
}
