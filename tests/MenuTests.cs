/*
 * Covers the menu level's buttons, sliding panels and reset, the Loading level and the Store
 * level. Clicked reloads the menu and lets it start for 0.04 seconds. It then clicks a named
 * collider, runs 0.1 seconds and returns the level that ended up loaded, so each button is tried
 * from a fresh menu. StoreLevel builds the Store scene by hand: a camera, three button colliders
 * and a Store component wired to two of them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	// the menu shown again, then a click on one of its buttons
	static string Clicked(string button)
	{
		// reloading first keeps the level one click loaded from being where the next click starts
		Application.LoadLevel("menu");
		Levels.Run(0.04f);
		Levels.Click(button);
		Levels.Run(0.1f);
		return Application.loadedLevelName;
	}

	[Fact]
	public void Menu_clicks_go_to_their_levels_and_links_and_none_counts_while_more_games_shows()
	{
		Boot();
		Assert.Equal(1, Asked("Flurry.logEvent Menu"));
		// while the more-games page shows, a store click leaves the menu loaded; once the page is
		// hidden the rate click goes through
		Levels.Click("mg_btn");
		Levels.Run(0.02f);
		Assert.True(WebViewTest.ismoreGamesShowing);
		Levels.Click("store_btn");
		Levels.Run(0.02f);
		Assert.Equal("menu", Application.loadedLevelName);
		WebViewTest.mee.hideWebView();
		Levels.Click("rate_btn");
		Levels.Run(0.02f);
		Assert.Contains("https://play.google.com/store/apps/details?id=com.example.futureracing3d", Application.openedURLs);
		Assert.Equal("Store", Clicked("store_btn"));
		// StartGame and the upgarde text both lead to the upgarde level, and the sign-in button to
		// levelFailed with the Loading flag set
		Assert.Equal("upgarde", Clicked("StartGame"));
		Assert.Equal("upgarde", Clicked("upgarde_text"));
		Assert.Equal("levelFailed", Clicked("google sign in"));
		Assert.True(Loading.loadNow);
		// the Facebook button's post is the only post recorded since boot
		Clicked("fb_btn");
		Assert.Equal(1, StandIns.asked.Count(a => a.StartsWith("Facebook.post")));
	}

	[Fact]
	public void Menu_leaderboard_and_achievements_sign_in_first_then_show()
	{
		Boot();
		// the first leaderboard click only authenticates; once signed in, leaderboard and
		// achievements show without a second authenticate
		Levels.Click("leader board");
		Levels.Run(0.04f);
		Assert.Equal(1, Asked("PlayGameServices.authenticate"));
		Assert.Equal(0, Asked("PlayGameServices.showLeaderboard YOUR_LEADERBOARD_ID"));
		Levels.Click("leader board");
		Levels.Run(0.02f);
		Levels.Click("achievment");
		Levels.Run(0.02f);
		Assert.Equal(1, Asked("PlayGameServices.showLeaderboard YOUR_LEADERBOARD_ID"));
		Assert.Equal(1, Asked("PlayGameServices.showAchievements"));
		Assert.Equal(1, Asked("PlayGameServices.authenticate"));
	}

	[Fact]
	public void Menu_reset_zeroes_distance_and_score_and_locks_vehicles_2_to_9()
	{
		Boot();
		PlayerPrefs.SetInt(GameEnums.BestDistance, 900);
		PlayerPrefs.SetInt(GameEnums.totalScore, 5000);
		PlayerPrefs.SetString(GameEnums.Vehicles2Unlockedd, "Unlocked");
		PlayerPrefs.SetString(GameEnums.Vehicles3Unlockedd, "Unlocked");
		PlayerPrefs.SetString(GameEnums.Vehicles9Unlockedd, "Unlocked");
		// reset writes 0 to distance and score and Locked to every vehicle from 2 to 9; vehicle 3
		// is one of those between
		Levels.Click("reset_btn");
		Levels.Run(0.02f);
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.BestDistance));
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.totalScore));
		Assert.Equal("Locked", PlayerPrefs.GetString(GameEnums.Vehicles2Unlockedd));
		Assert.Equal("Locked", PlayerPrefs.GetString(GameEnums.Vehicles3Unlockedd));
		Assert.Equal("Locked", PlayerPrefs.GetString(GameEnums.Vehicles9Unlockedd));
	}

	[Fact]
	public void Menu_panels_slide_in_and_out_with_the_button_sound_and_one_closes_the_other()
	{
		Boot();
		Transform options = GameObject.Find("Options").transform, settings = GameObject.Find("Settings").transform;
		// after 1 second the options panel is still on its way to -1; after 1.6 seconds it has
		// arrived
		Levels.Click("options_page");
		Levels.Run(1f);
		Assert.InRange(options.position.x, -0.9f, 2.3f);
		Levels.Run(0.6f);
		Assert.Equal(-1f, options.position.x, 3);
		// opening settings slides it to x 2 and pushes options back out to about 2.45; a second
		// click slides settings out to about -1.74
		Levels.Click("setting_bg");
		Levels.Run(1.6f);
		Assert.Equal(2f, settings.position.x, 3);
		Assert.Equal(2.451012f, options.position.x, 3);
		Levels.Click("setting_bg");
		Levels.Run(1.6f);
		Assert.Equal(-1.742515f, settings.position.x, 3);
		// three clicks, three button sounds on the Menu object's AudioSource
		Assert.Equal(3, GameObject.Find("Menu").GetComponent<AudioSource>().played.Count(c => c.name == "buttonSound"));
	}

	[Fact]
	public void Loading_loads_the_level_it_was_given()
	{
		// levelName is a static, set before the Loading object starts
		Loading.levelName = "upgarde";
		new GameObject("Loading").AddComponent<Loading>();
		Levels.Run(0.02f);
		Assert.True(Loading.loadNow);
		Assert.Equal("upgarde", Application.loadedLevelName);
	}

	// the Store level as its scene has it
	static Store StoreLevel()
	{
		// tagged MainCamera so that Camera.main finds it
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		string[] buttons = { "ads_btnn", "vehi_butnn", "back_btn" };
		for (int i = 0; i < buttons.Length; i++)
			new GameObject(buttons[i]).AddComponent<BoxCollider>().transform.position = new Vector3(100 * i, 0, 0);
		Store store = new GameObject("Store").AddComponent<Store>();
		store.ads_btn = GameObject.Find("ads_btnn");
		store.Vehicles_btn = GameObject.Find("vehi_butnn");
		// 0.04 seconds lets Store start: it hides the banner and queries the inventory once
		Levels.Run(0.04f);
		return store;
	}

	[Fact]
	public void Store_buys_only_when_paid_restores_what_was_bought_and_goes_back()
	{
		Store store = StoreLevel();
		Assert.Equal(1, Asked("AdMob.hideBanner True"));
		// unpaid, the purchase is asked for and the inventory queried again, but the button stays
		// and the no-ads flag is not set
		Levels.Click("ads_btnn");
		Levels.Run(0.1f);
		Assert.Equal(1, Asked("GoogleIAB.purchaseProduct com.calvivia.futureracing3d.noads"));
		Assert.Equal(2, Asked("GoogleIAB.queryInventory"));
		Assert.True(store.ads_btn.activeSelf);
		Assert.NotEqual("true", PlayerPrefs.GetString(GameEnums.NoAdsDone));
		// with paid true the vehicles purchase goes through: the flag is written as "true" and the
		// button hidden
		GoogleIAB.paid = true;
		Levels.Click("vehi_butnn");
		Levels.Run(0.1f);
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.AllVehiclesUnlock));
		Assert.False(store.Vehicles_btn.activeSelf);
		// with the flag cleared, a rebuilt store restores it from the inventory and hides the
		// vehicles button; the ads button stays, as it was never bought
		PlayerPrefs.SetString(GameEnums.AllVehiclesUnlock, "");
		Application.LoadLevel("Store");
		Levels.Run(0.02f);
		store = StoreLevel();
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.AllVehiclesUnlock));
		Assert.False(store.Vehicles_btn.activeSelf);
		Assert.True(store.ads_btn.activeSelf);
		Levels.Click("back_btn");
		Levels.Run(0.02f);
		Assert.Equal("menu", Application.loadedLevelName);
	}
}
