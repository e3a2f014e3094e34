/*
 * An item id with its count, which StoreManager keeps one of per id.
 */
using System;

[Serializable]
public class VirtualItem
{
	public string itemId;
	public int balance;

	public VirtualItem(string itemId, int balance) {
		this.itemId = itemId;
		this.balance = balance;
	}
}
