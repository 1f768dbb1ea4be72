// The engine's part, played with the stand-ins in stubs/: the objects of the levels that the start builds,
// as their scenes (not written here) would have them, and frames and clicks as the engine delivers them.
using UnityEngine;

public static class Levels
{
	public static string[] menuButtons = { "StartGame", "store_btn", "upgarde_text", "google sign in", "leader board", "achievment", "fb_btn", "mg_btn", "rate_btn", "reset_btn", "options_page", "setting_bg" };

	// the game from its first level
	public static GameObject Start()
	{
		Host.onLevel = Build;
		GameObject first = new GameObject("gameConfigs");
		first.AddComponent<LoadXML>();
		first.AddComponent<gameConfigs>();
		first.AddComponent<GSConfig>();
		first.AddComponent<WebViewTest>();
		first.AddComponent<Analytics>();
		return first;
	}

	static void Build(string level)
	{
		Debug.Log("== level loaded: " + level);
		if (level == "menu")
			Menu();
		if (level == "Loading")
			new GameObject("Loading").AddComponent<Loading>();
	}

	// the main camera, Menu_pg with its panels, and a collider for each button at a point of the screen
	static void Menu()
	{
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		for (int i = 0; i < menuButtons.Length; i++)
		{
			GameObject button = new GameObject(menuButtons[i]);
			button.transform.position = new Vector3(40 + 64 * i, 240, 0);
			button.AddComponent<BoxCollider>().size = new Vector3(60, 60, 1);
		}
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		Menu_pg page = menu.AddComponent<Menu_pg>();
		page.buttonSound = new AudioClip { name = "buttonSound" };
		page.Options = new GameObject("Options");
		page.Options.transform.position = new Vector3(2.451012f, 0, 0);
		page.Settings = new GameObject("Settings");
		page.Settings.transform.position = new Vector3(-1.742515f, 0, 0);
	}

	public static void Run(float seconds)
	{
		for (int frame = 0; frame < System.Math.Round(seconds / 0.02f); frame++)
			Host.Step(0.02f);
	}

	// the mouse pressed at the screen point of the named object, for the next frame
	public static bool Click(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target)
			Host.Click(target.transform.position.x, target.transform.position.y);
		return target;
	}
}
