/*
 * Keeps virtual item balances in a static dictionary keyed by item id, which every instance shares
 * and which lasts through scene loads.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoreManager : MonoBehaviour
{
	public static StoreManager instance;
	public const string COINS_ITEM_ID = "coins";
	public static Dictionary<string, VirtualItem> StoreInventory = new Dictionary<string, VirtualItem>();

	void Awake(){
		instance = this;
	}

	/// <summary>
	/// Puts the store's items into the inventory at balance 0.
	/// </summary>
	public void InitializeStoreItems(){
		// Replaces any existing coins entry, so calling this again sets the balance back to 0.
		StoreInventory[COINS_ITEM_ID] = new VirtualItem (COINS_ITEM_ID, 0);
	}

	public static void Give(string itemId, int amount){
		// An id that is not yet in the inventory throws KeyNotFoundException, so
		// InitializeStoreItems must run first.
		StoreInventory[itemId].balance += amount;
	}
}
