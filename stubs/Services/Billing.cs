// Stand-in for the billing service (UM_InAppPurchaseManager): connects on a later frame and answers every
// purchase unpaid. Only a test's own call to SetPaidForTest switches it to paid.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UM_InAppProduct
{
	public string id, DisplayName, Description, LocalizedPrice, IOSId, AndroidId, WP8Id;
	public bool IsConsumable;
}

public class UM_BillingConnectionResult
{
	public bool isSuccess;
}

public class UM_PurchaseResult
{
	public bool isSuccess;
	public UM_InAppProduct product;
	public int ResponceCode;
}

public class UM_BillingClient
{
	// The code of an unpaid answer.
	public const int NOT_PAID = 1;
	bool paid;
	readonly HashSet<string> bought = new HashSet<string>();

	public event Action<UM_BillingConnectionResult> OnServiceConnected;
	public event Action<UM_PurchaseResult> OnPurchaseFinished;

	public void SetPaidForTest(bool isPaid)
	{
		paid = isPaid;
		bought.Clear();
	}

	public void Connect() => Player.Later(() => OnServiceConnected?.Invoke(new UM_BillingConnectionResult { isSuccess = true }));

	public void Purchase(string productId) => Player.Later(() =>
	{
		if (paid) bought.Add(productId);
		OnPurchaseFinished?.Invoke(new UM_PurchaseResult { isSuccess = paid, product = new UM_InAppProduct { id = productId }, ResponceCode = paid ? 0 : NOT_PAID });
	});

	public bool IsProductPurchased(string productId) => bought.Contains(productId);
}

public static class UM_InAppPurchaseManager
{
	public static readonly UM_BillingClient Client = new UM_BillingClient();
	// No product is set up with the stand-in.
	public static List<UM_InAppProduct> InAppProducts { get; } = new List<UM_InAppProduct>();
}

// Stand-in for the share sheet: prints what would be shared.
public static class UM_ShareUtility
{
	public static void ShareMedia(string caption, string message) => Debug.Log($"Share: {caption} {message}");
}
