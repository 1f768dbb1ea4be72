/*
 * Parses the GameSettings text resource once, in Awake, and copies its values into static fields,
 * so any script can read the ad ids, timers, links and, for each of the four pages, an ordered
 * list of action names without holding an instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class LoadXML : MonoBehaviour
{
	public static string MENU_page = "MENU";
	public static string INGAME_page = "INGAME";
	public static string LEVELCOMPLETE_page = "LEVELCOMPLETE";
	public static string LEVELFAIL_page = "LEVELFAIL";
	public static string ACTION_Admob = "Admob";
	public static string ACTION_Chart = "Chartboost";
	public static string ACTION_Rate = "Rate";
	public static string ACTION_Promo = "Promo";

	public static bool ForMobile;
	public static string ADMOB_ID, CHARTBOOST_ID, CHARTBOOST_ID2, imgLinkTo, moreGamesLink;
	public static float AdmobTimer;
	public static int AdmobMaxReq;
	public static List<string> MENUfs, INGAMEfs, LEVELCOMPLETEfs, LEVELFAILfs;

	// before gameConfigs starts
	void Awake()
	{
		XmlDocument xml = new XmlDocument();
		xml.LoadXml((Resources.Load("GameSettings") as TextAsset).text);
		XmlElement settings = xml.DocumentElement;
		// Only the exact text "true" gives true; any other text, even "True", gives false.
		ForMobile = settings["ForMobile"].InnerText == "true";
		ADMOB_ID = settings["ADMOB_ID"].InnerText;
		CHARTBOOST_ID = settings["CHARTBOOST_ID"].InnerText;
		CHARTBOOST_ID2 = settings["CHARTBOOST_ID2"].InnerText;
		// Parsed with the current culture; text that is not a number throws, and the fields after
		// it stay unset.
		AdmobTimer = float.Parse(settings["AdmobTimer"].InnerText);
		AdmobMaxReq = int.Parse(settings["AdmobMaxReq"].InnerText);
		imgLinkTo = settings["imgLinkTo"].InnerText;
		moreGamesLink = settings["moreGamesLink"].InnerText;
		MENUfs = actions(settings[MENU_page]);
		INGAMEfs = actions(settings[INGAME_page]);
		LEVELCOMPLETEfs = actions(settings[LEVELCOMPLETE_page]);
		LEVELFAILfs = actions(settings[LEVELFAIL_page]);
	}

	/// <summary>
	/// Keeps the text of every child node in document order, so duplicates repeat; a page element
	/// that is missing comes in as null and throws here.
	/// </summary>
	List<string> actions(XmlElement page)
	{
		List<string> all = new List<string>();
		foreach (XmlNode action in page.ChildNodes)
		{
			all.Add(action.InnerText);
		}
		return all;
	}
}
