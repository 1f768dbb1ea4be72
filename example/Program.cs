// The start (see README.md): boots the game from its first level to the menu, clicks each menu button named on
// the command line a few frames apart, and prints what the game did.
using System;
using UnityEngine;

Levels.Start();
Levels.Run(0.1f);
foreach (string button in args)
{
	Console.WriteLine("== click: " + button + (Levels.Click(button) ? "" : " (not on this level)"));
	Levels.Run(0.2f);
}
Console.WriteLine("== level now: " + Application.loadedLevelName);
Console.WriteLine("== links opened: " + string.Join(", ", Application.openedURLs));
Console.WriteLine("== asked of the ad, analytics, billing and Google Play stand-ins:");
StandIns.asked.ForEach(a => Console.WriteLine("   " + a));
