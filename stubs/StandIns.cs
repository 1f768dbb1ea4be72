// Shared by the plug-in stand-ins in stubs/, not a plug-in: what the game asked of them, in order, so it can be read.
using System.Collections.Generic;

public static class StandIns
{
	public static List<string> asked = new List<string>();
	internal static void ask(string what) => asked.Add(what);
}
