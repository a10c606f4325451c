// Stand-in for Prime31's Google Play billing plug-in: the store answers unpaid. A purchase fails and
// an inventory query lists no purchase, unless a test's own call has made the product owned. Answers
// come on a later frame through a GoogleIABManager object, never inside the call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GooglePurchase
{
	public string productId;

	public override string ToString()
	{
		return productId;
	}
}

public class GoogleSkuInfo
{
	public string productId;

	public override string ToString()
	{
		return productId;
	}
}

public class GoogleIAB
{
	/// <summary>Tests only: the products this answers true for count as owned. Nothing else sets it.</summary>
	public static Func<string, bool> ownedForTests = productId => false;

	public static void init(string publicKey)
	{
		Debug.Log("GoogleIAB.init");
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Debug.Log("GoogleIAB.purchaseProduct(" + sku + ")");
		GoogleIABManager.Answer(sku, null);
	}

	public static void queryInventory(string[] skus)
	{
		Debug.Log("GoogleIAB.queryInventory(" + string.Join(", ", skus) + ")");
		GoogleIABManager.Answer(null, skus);
	}
}

public class GoogleIABManager : MonoBehaviour
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	string sku;
	string[] skus;

	internal static void Answer(string sku, string[] skus)
	{
		GoogleIABManager manager = new GameObject("GoogleIABManager").AddComponent<GoogleIABManager>();
		manager.sku = sku;
		manager.skus = skus;
	}

	void Update()
	{
		gameObject.SetActive(false);
		if (skus != null)
		{
			Debug.Log("GoogleIABManager.queryInventorySucceededEvent");
			queryInventorySucceededEvent?.Invoke(skus.Where(GoogleIAB.ownedForTests).Select(owned => new GooglePurchase { productId = owned }).ToList(), skus.Select(asked => new GoogleSkuInfo { productId = asked }).ToList());
		}
		else if (GoogleIAB.ownedForTests(sku))
		{
			Debug.Log("GoogleIABManager.purchaseSucceededEvent(" + sku + ")");
			purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		}
		else
		{
			Debug.Log("GoogleIABManager.purchaseFailedEvent(" + sku + ")");
			purchaseFailedEvent?.Invoke("not paid", 1);
		}
	}
}

namespace Prime31
{
	public class Utils
	{
		public static void logObject(object obj)
		{
			Debug.Log(obj is IEnumerable items ? "[" + string.Join(", ", items.Cast<object>()) + "]" : obj);
		}
	}
}
