/*
 * Drives the game's first level through the test engine and checks what boot, ad timing, page
 * actions, the back key, the Facebook share, links and Play Games leave behind. Each test starts
 * from GameTest's fresh statics, calls Boot or Levels.Start, and moves simulated time on with
 * Levels.Run. It then reads the results from PlayerPrefs, from the static fields of LoadXML,
 * gameConfigs and GSConfig, and from StandIns.asked, the log of plugin calls. Asked counts exact
 * matches in that log, so each expected string must equal a recorded call character for character.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
	[Fact]
	public void Boot_reads_the_settings_sets_first_run_defaults_sets_up_the_plugins_and_loads_the_menu()
	{
		// a score set before the start must survive: the first-run defaults written at boot leave
		// an existing total as it was, as the score check below shows
		PlayerPrefs.SetInt(GameEnums.totalScore, 700);
		Levels.Start();
		// one 0.02-second step is enough for the settings to be read, the plugins set up and the
		// menu loaded
		Levels.Run(0.02f);
		Assert.True(LoadXML.ForMobile);
		Assert.Equal(60, LoadXML.AdmobTimer);
		Assert.Equal(5, LoadXML.AdmobMaxReq);
		Assert.Equal(new[] { "Admob", "Chartboost" }, LoadXML.MENUfs);
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.NoAdsDone));
		Assert.True(PlayerPrefs.HasKey(GameEnums.BestDistance));
		Assert.Equal("Locked", PlayerPrefs.GetString(GameEnums.Vehicles2Unlockedd));
		Assert.Equal("Locked", PlayerPrefs.GetString(GameEnums.Vehicles9Unlockedd));
		Assert.Equal(700, PlayerPrefs.GetInt(GameEnums.totalScore));
		// Subset passes when every listed call is among the recorded ones; other calls may appear
		// too, and the set drops repeats
		Assert.Subset(StandIns.asked.ToHashSet(), new HashSet<string> { "AdMob.init YOUR_ADMOB_ID", "Chartboost.init YOUR_CHARTBOOST_APP_ID", "Facebook.init", "RateMe.setRemindMeDelay", "Flurry.onStartSession", "AdMob.createBanner admob_320x50_Banner" });
		Assert.Equal("menu", Application.loadedLevelName);
		// gameConfigs.mee is the instance the later tests call runActions on, so it has to exist
		// after boot
		Assert.True(gameConfigs.mee);
	}

	[Fact]
	public void The_interstitial_waits_its_timer_gives_way_to_Chartboost_past_the_cap_and_stops_once_no_ads_is_bought()
	{
		// boot itself shows one interstitial; a level-complete page inside the 60-second
		// AdmobTimer shows none
		Boot();
		Assert.Equal(1, Asked("AdMob.displayInterstital"));
		gameConfigs.mee.runActions(LoadXML.LEVELCOMPLETE_page, 3);
		Assert.Equal(1, Asked("AdMob.displayInterstital"));
		// 61 seconds passes the 60-second timer, so the next page action shows a second
		// interstitial
		Levels.Run(61);
		gameConfigs.mee.runActions(LoadXML.LEVELCOMPLETE_page, 3);
		Assert.Equal(2, Asked("AdMob.displayInterstital"));
		// a count one past AdmobMaxReq (5 + 1 = 6) turns the action over to a Chartboost
		// interstitial, even with the timer run out again
		gameConfigs.adMobsCount = LoadXML.AdmobMaxReq + 1;
		Levels.Run(61);
		gameConfigs.mee.runActions(LoadXML.LEVELCOMPLETE_page, 3);
		Assert.Equal(2, Asked("AdMob.displayInterstital"));
		Assert.Equal(1, Asked("Chartboost.showInterstitial splash-screen"));
		// with the no-ads flag at the string "true" and the count back at 0, AdMob still shows
		// nothing: the count stays at 2
		PlayerPrefs.SetString(GameEnums.NoAdsDone, "true");
		gameConfigs.adMobsCount = 0;
		Levels.Run(61);
		gameConfigs.mee.runActions(LoadXML.LEVELCOMPLETE_page, 3);
		Assert.Equal(2, Asked("AdMob.displayInterstital"));
	}

	[Fact]
	public void Page_actions_show_Chartboost_after_the_third_menu_ask_to_rate_show_the_promo_and_log_each_page()
	{
		Boot();
		Assert.Equal(0, Asked("Chartboost.showInterstitial splash-screen"));
		// the boot's own menu load is the first visit, so only the second reload here, the third
		// visit, shows Chartboost
		Application.LoadLevel("menu");
		// 0.04 seconds gives the loaded menu time to start and run its page action
		Levels.Run(0.04f);
		Assert.Equal(0, Asked("Chartboost.showInterstitial splash-screen"));
		Application.LoadLevel("menu");
		Levels.Run(0.04f);
		Assert.Equal(1, Asked("Chartboost.showInterstitial splash-screen"));
		// a level-complete page with number 3 asks to rate and logs the page with its number to
		// Flurry and to analytics
		gameConfigs.mee.runActions(LoadXML.LEVELCOMPLETE_page, 3);
		Assert.Equal(1, Asked("RateMe.askToRate com.timuzsolutions.futureracing3d"));
		Assert.Equal(1, Asked("Flurry.logEvent LevelComplete 3"));
		Assert.Equal(1, Asked("Analytics pages/LevelComplete 3"));
		// a level-fail page puts a PromoSet instance in the scene, found by its clone name
		gameConfigs.mee.runActions(LoadXML.LEVELFAIL_page, 2);
		Assert.True(GameObject.Find("PromoSet(Clone)"));
		// a page name other than the known ones is logged as an action with its name and number
		gameConfigs.mee.runActions("shop", 4);
		Assert.Equal(1, Asked("Flurry.logEvent Action_shop_4"));
		Assert.Equal(1, Asked("Analytics Action /shop"));
		// with ForMobile false, runActions records no plugin call, so the count taken before stays
		// the same
		LoadXML.ForMobile = false;
		int asked = StandIns.asked.Count;
		gameConfigs.mee.runActions(LoadXML.MENU_page, 1);
		Assert.Equal(asked, StandIns.asked.Count);
	}

	[Fact]
	public void A_closed_interstitial_asks_for_the_next_and_the_request_is_done_again_ten_seconds_later()
	{
		Boot();
		// boot makes two interstitial requests, and the request flag stays false until the
		// ten-second delay is over
		Assert.Equal(2, Asked("AdMob.requestInterstital"));
		Assert.False(gameConfigs.AdMobReqDone);
		// boot already ran 0.1 seconds: 0.1 + 9.8 = 9.9 is still short of ten, and 0.4 more makes
		// 10.3, past it
		Levels.Run(9.8f);
		Assert.False(gameConfigs.AdMobReqDone);
		Levels.Run(0.4f);
		Assert.True(gameConfigs.AdMobReqDone);
	}

	[Fact]
	public void Back_hides_the_more_games_page_when_it_shows_else_quits()
	{
		Boot();
		// the first Escape only hides the more-games page; with nothing showing, the second one
		// quits
		gameConfigs.moreGames();
		Host.Press(KeyCode.Escape);
		Levels.Run(0.02f);
		Assert.False(WebViewTest.ismoreGamesShowing);
		Assert.False(Application.quitted);
		Host.Press(KeyCode.Escape);
		Levels.Run(0.02f);
		Assert.True(Application.quitted);
	}

	[Fact]
	public void A_Facebook_share_signs_in_asks_to_publish_posts_and_adds_5000_once_a_session()
	{
		Boot();
		// 0.1 seconds gives login, the publish-permission request and the post their steps; from
		// an empty score the share leaves a total of 5000
		gameConfigs.postOnFacebook();
		Levels.Run(0.1f);
		Assert.Equal(1, Asked("Facebook.login"));
		Assert.Equal(1, Asked("Facebook.reauthorizeWithPublishPermissions"));
		Assert.Equal(1, StandIns.asked.Count(a => a.StartsWith("Facebook.post Get behind the wheel")));
		Assert.Equal(5000, PlayerPrefs.GetInt(GameEnums.totalScore));
		// a second share in the same session adds nothing, so the total stays at 5000
		gameConfigs.postOnFacebook();
		Levels.Run(0.1f);
		Assert.Equal(5000, PlayerPrefs.GetInt(GameEnums.totalScore));
	}

	[Fact]
	public void Links_open_more_games_and_the_rate_pro_and_promo_pages_once_each()
	{
		Boot();
		gameConfigs.moreGames();
		Assert.True(WebViewTest.ismoreGamesShowing);
		// each link is called twice but opens once, so openedURLs holds four entries in call
		// order; rate and pro both open the same market page
		gameConfigs.rateUs();
		gameConfigs.rateUs();
		gameConfigs.buyPro();
		gameConfigs.buyPro();
		gameConfigs.promoUs();
		gameConfigs.promoUs();
		string market = "market://details?id=com.timuzsolutions.futureracing3d";
		Assert.Equal(new[] { LoadXML.moreGamesLink, market, market, LoadXML.imgLinkTo }, Application.openedURLs);
	}

	[Fact]
	public void Play_Games_is_set_up_a_sign_in_marks_it_and_every_earned_achievement_unlocks()
	{
		Boot();
		Assert.Equal(1, Asked("PlayGameServices.init"));
		// the first leaderboard click signs in, which sets isSignG
		Levels.Click("leader board");
		Levels.Run(0.04f);
		Assert.True(GSConfig.isSignG);
		// these values earn achievements 1, 2, 3, 7, 8 and 9 but not 4, and each earned one is
		// unlocked exactly once
		PlayerPrefs.SetString(GameEnums.FirstCrashed, "true");
		PlayerPrefs.SetInt(GameEnums.BestDistance, 2300);
		PlayerPrefs.SetInt(GameEnums.totalScore, 10000);
		GSConfig.checkAchievements();
		foreach (string earned in new[] { "1", "2", "3", "7", "8", "9" })
			Assert.Equal(1, Asked("PlayGameServices.unlockAchievement YOUR_ACHIEVEMENT_ID_" + earned));
		Assert.Equal(0, Asked("PlayGameServices.unlockAchievement YOUR_ACHIEVEMENT_ID_4"));
	}
}
