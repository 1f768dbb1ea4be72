using UnityEngine;

public class WebViewTest : MonoBehaviour
{
	public static WebViewTest mee;
	public static bool ismoreGamesShowing;

	void Awake()
	{
		mee = this;
	}

	// the more-games page; the menu takes no clicks while it shows
	public void showWebView()
	{
		ismoreGamesShowing = true;
		Application.OpenURL(LoadXML.moreGamesLink);
	}

	public void hideWebView()
	{
		ismoreGamesShowing = false;
	}

	// back with no page shown
	public void quitGame()
	{
		Application.Quit();
	}
}
