// Stand-in for the Prime31 Google Play billing and AdMob plugin. The store answers unpaid: nothing is
// paid unless a test's own call to GoogleIAB.setPaid marks a product so.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
		public override string ToString() { return "GooglePurchase " + productId; }
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public override string ToString() { return "GoogleSkuInfo " + productId; }
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;

		internal static void purchaseSucceeded(GooglePurchase purchase) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(purchase); }
		internal static void purchaseFailed(string error, int errorCode) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, errorCode); }
		internal static void queryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus); }
		internal static void clear() { purchaseSucceededEvent = null; purchaseFailedEvent = null; queryInventorySucceededEvent = null; queryInventoryFailedEvent = null; }
	}

	public static class GoogleIAB
	{
		static readonly HashSet<string> paid = new HashSet<string>();

		/// <summary>Stand-in only: marks a product paid, for a test.</summary>
		public static void setPaid(string sku) { paid.Add(sku); }

		internal static void Reset() { paid.Clear(); GoogleIABManager.clear(); }

		/// <summary>
		/// Only logs here; the plug-in's init starts the billing connection.
		/// </summary>
		public static void init(string publicKey) { Debug.Log("GoogleIAB.init"); }

		/// <summary>
		/// Answers at once, inside this call, unlike the plug-in, whose inventory events arrive
		/// later from Google Play.
		/// </summary>
		public static void queryInventory(string[] skus)
		{
			Debug.Log("GoogleIAB.queryInventory: " + string.Join(", ", skus));
			GoogleIABManager.queryInventorySucceeded(
				skus.Where(paid.Contains).Select(s => new GooglePurchase { productId = s }).ToList(),
				skus.Select(s => new GoogleSkuInfo { productId = s }).ToList());
		}

		public static void purchaseProduct(string sku)
		{
			Debug.Log("GoogleIAB.purchaseProduct: " + sku + (paid.Contains(sku) ? ": paid" : ": refused, not paid"));
			if (paid.Contains(sku))
				GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = sku });
			else
				GoogleIABManager.purchaseFailed("not paid: " + sku, 1);
		}
	}

	public static class AdMobAndroid
	{
		static bool ready;

		/// <summary>
		/// Ready at once with nothing loaded; with the plug-in, an interstitial becomes ready only
		/// after it loads.
		/// </summary>
		public static void requestInterstital(string unitId) { Debug.Log("AdMob: interstitial requested"); ready = true; }
		public static bool isInterstitalReady() { return ready; }
		public static void displayInterstital() { Debug.Log("AdMob: interstitial shown"); ready = false; }
		internal static void Reset() { ready = false; }
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			foreach (var item in obj as IEnumerable ?? new[] { obj }) Debug.Log(item);
		}
	}
}
