// Stand-in of the analytics plug-in's object (an analytics service): keeps the hits sent.
using UnityEngine;

public class Analytics : MonoBehaviour
{
	public static Analytics Instance;
	public static Analytics gua => Instance;

	void Awake()
	{
		Instance = this;
	}

	public void sendEventHit(string category, string action) => StandIns.ask("Analytics " + category + "/" + action);
}
