/*
 * Plain data holder for one purchasable product, filled by the billing backends and passed to
 * listener callbacks.
 */
using UnityEngine;

public class MVRBillingItem
{
	public bool available;
	public string id;
	public MVRBillingPurchaseType type;
	public string price;
	public string name;
	public string description;
	public string platformSpecificId;
}
