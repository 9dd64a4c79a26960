/*
 * Plain data holder for one purchasable item; the defaults mark it available and non-consumable,
 * with the text fields left empty.
 */
using UnityEngine;

public class BillingItem_script : MonoBehaviour {
	public bool available = true;
	public string id = "com.melvodex.houseofterror.premium";
	public MVRBillingPurchaseType type = MVRBillingPurchaseType.NONCONSUMABLE;
	public string price = string.Empty;
	public string name = string.Empty;
	public string description = string.Empty;
	public string platformSpecificId = string.Empty;
}
