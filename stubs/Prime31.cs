// Stand-in for the Prime31 Google Play billing and AdMob plugins: billing answers unpaid unless a
// test's own call marks a product paid; the ads print what they would show.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;

		public override string ToString()
		{
			return "purchase " + productId;
		}
	}

	public class GoogleSkuInfo
	{
		public string productId;

		public override string ToString()
		{
			return "sku " + productId;
		}
	}

	public static class GoogleIABManager
	{
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
	}

	public static class GoogleIAB
	{
		// Only a test's own call adds to this; nothing in the game does.
		public static HashSet<string> paidProducts = new HashSet<string>();

		public static void init(string publicKey)
		{
			Debug.Log("Google Play billing set up");
		}

		public static void queryInventory(string[] skus)
		{
			List<GooglePurchase> purchases = new List<GooglePurchase>();
			List<GoogleSkuInfo> skuInfos = new List<GoogleSkuInfo>();
			foreach (string sku in skus)
			{
				skuInfos.Add(new GoogleSkuInfo { productId = sku });
				if (paidProducts.Contains(sku))
				{
					purchases.Add(new GooglePurchase { productId = sku });
				}
			}
			GoogleIABManager.queryInventorySucceededEvent(purchases, skuInfos);
		}

		public static void purchaseProduct(string sku)
		{
			if (paidProducts.Contains(sku))
			{
				GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = sku });
			}
			else
			{
				Debug.Log("Purchase of " + sku + " failed: not paid");
				GoogleIABManager.purchaseFailedEvent("not paid", 1);
			}
		}
	}

	public static class Utils
	{
		public static void logObject(IEnumerable items)
		{
			foreach (object item in items)
			{
				Debug.Log(item);
			}
		}
	}

	public static class AdMobAndroid
	{
		static bool interstitialReady;

		public static void requestInterstital(string adUnitId)
		{
			// This is ready at once here, while the real plugin becomes ready only after an ad has
			// loaded.
			interstitialReady = true;
			Debug.Log("AdMob interstitial requested for " + adUnitId);
		}

		public static bool isInterstitalReady()
		{
			return interstitialReady;
		}

		public static void displayInterstital()
		{
			if (interstitialReady)
			{
				interstitialReady = false;
				Debug.Log("AdMob interstitial shown");
			}
		}
	}
}
