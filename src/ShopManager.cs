/*
 * Finds the scene's ShopUI on Awake so other code can reach it.
 */
using UnityEngine;

public class ShopManager : MonoSingleton<ShopManager> {
	
	[HideInInspector]
	public ShopUI theShopUI;
	
	void Awake () {
		theShopUI = FindObjectOfType<ShopUI>();
	}
	
}
