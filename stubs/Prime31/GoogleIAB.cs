// Stand-in of the Prime31 Google in-app billing plug-in (a billing service): it answers unpaid on the next frame,
// so a purchase fails and the inventory holds nothing bought, unless a test's own call sets paid.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
}

public static class GoogleIAB
{
	static List<string> bought = new List<string>();

	// set by a test's own call only
	public static bool paid;

	public static void init(string publicKey) => StandIns.ask("GoogleIAB.init");

	public static void queryInventory(string[] skus)
	{
		StandIns.ask("GoogleIAB.queryInventory");
		Host.Later(() => GoogleIABManager.queryInventorySucceededEvent?.Invoke(bought.Where(skus.Contains).Select(s => new GooglePurchase { productId = s }).ToList(), new List<GoogleSkuInfo>()));
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		StandIns.ask("GoogleIAB.purchaseProduct " + sku);
		Host.Later(() =>
		{
			if (!paid)
			{
				GoogleIABManager.purchaseFailedEvent?.Invoke("unpaid");
				return;
			}
			bought.Add(sku);
			GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		});
	}
}

public static class GoogleIABManager
{
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string> purchaseFailedEvent, queryInventoryFailedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
}
