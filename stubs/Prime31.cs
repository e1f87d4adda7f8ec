// Stand-in for the Prime31 Google Play billing plugin, a billing service that is not rebuilt: only the
// members that AndroidInApps calls. It answers unpaid: queryInventory reports success with no purchases
// and the SKUs asked for. Nothing here buys anything; only a test may play the store's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31 {
	public class GooglePurchase {
		public string productId;
		public override string ToString () => productId;
	}

	public class GoogleSkuInfo {
		public string productId;
		public override string ToString () => productId;
	}

	public static class GoogleIABManager {
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;

		internal static void QueryInventoryUnpaid (string[] skus) => queryInventorySucceededEvent?.Invoke (new (), skus.Select (sku => new GoogleSkuInfo { productId = sku }).ToList ());
	}

	public static class GoogleIAB {
		public static void init (string publicKey) => Debug.Log ("GoogleIAB.init");

		public static void queryInventory (string[] skus) {
			Debug.Log ("GoogleIAB.queryInventory: " + skus.Length + " SKUs");
			GoogleIABManager.QueryInventoryUnpaid (skus);
		}
	}

	public static class Utils {
		public static void logObject (object obj) {
			foreach (var item in (IEnumerable) obj) Debug.Log (item);
		}
	}
}
