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
	public void myStart()
	{
		ismoreGamesShowing = true;
		Application.OpenURL(LoadXML.moreGamesLink);
	}

	public void hidWebView()
	{
		ismoreGamesShowing = false;
	}

	// back with no page shown
	public void myStart2()
	{
		Application.Quit();
	}
}
