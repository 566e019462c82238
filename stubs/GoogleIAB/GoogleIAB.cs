// Stand-in for the Google Play in-app billing plugin (GoogleIAB): sells nothing; no purchase is ever paid.
using System;

public static class GoogleIAB
{
	public static void init(string publicKey) => Console.WriteLine("GoogleIAB: init");
	public static void queryInventory(string[] skus) => Console.WriteLine("GoogleIAB: query inventory " + string.Join(", ", skus));
	public static void purchaseProduct(string sku) => Console.WriteLine("GoogleIAB: purchase of " + sku + " failed: not paid");
}
