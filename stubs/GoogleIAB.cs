// Stand-in for the Google Play billing plug-in, not the plug-in: no store is reached and nothing is
// ever paid or owned. The products that the store console would publish are listed in
// GoogleIAB.published; queryInventory answers with those of them that are asked for, and with no
// purchases. The manager's events are plain fields, so that a test can raise one itself.
using System;
using System.Collections.Generic;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;
	public string price;
}

public static class GoogleIABManager
{
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string> purchaseFailedEvent;
	public static Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;
}

public static class GoogleIAB
{
	public static List<GoogleSkuInfo> published = new List<GoogleSkuInfo>();

	public static void queryInventory(string[] skus)
	{
		List<GoogleSkuInfo> found = published.FindAll(sku => Array.IndexOf(skus, sku.productId) >= 0);
		if (GoogleIABManager.queryInventorySucceededEvent != null)
			GoogleIABManager.queryInventorySucceededEvent(new List<GooglePurchase>(), found);
	}

	// Nothing is owned, so nothing can be consumed.
	public static void consumeProduct(string sku)
	{
		if (GoogleIABManager.consumePurchaseFailedEvent != null)
			GoogleIABManager.consumePurchaseFailedEvent("item not owned: " + sku);
	}

	public static void consumeProducts(string[] skus)
	{
		foreach (string sku in skus) consumeProduct(sku);
	}
}
