using UnityEngine;

public class IABAndroidUI : MonoBehaviour
{

	void Start()
	{
		InitIAB();   
	}

	void InitIAB()
	{
		// The key must be replaced with the app's real key before init.
		var key  = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init( key );   // pass in your public key
		
		// the consumable/non-consumables in the store you wish to check prices for
		var skus = new string[] { "empirerogue.gem01", "empirerogue.gem02", "empirerogue.gem03", "empirerogue.removeads" };
		// Queries only these SKUs. A product ID passed to Purchase must be in the store listing.
		GoogleIAB.queryInventory( skus );
	}


	public void Purchase(string ProductId)
	{
		GoogleIAB.purchaseProduct(ProductId);
	}
	
}
