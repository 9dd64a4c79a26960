/*
 * Development billing backend that fakes store results from inspector fields. Purchases and
 * restores answer the listener after a one-second coroutine wait, with outcomes taken from
 * nextPurchaseState and nextRestoreOK. A single itemCount is shared by all ids, and each completed
 * purchase raises it by one.
 */
using System.Threading;
using UnityEngine;

public class MVRBillingDevel : MonoBehaviour, IMVRBillingEnvironment
{
	public bool nextRestoreOK = true;
	public MVRBillingPurchaseState nextPurchaseState;
	
	public float nextPurchasePrice = 0.99f;
	public string nextPurchaseItemName = "Test item";
	public string nextPurchaseItemDesc = "Description for test item";
	
	public int itemCount;
	
	private Timer restoreTimer;
	private Timer purchaseTimer;
	private IMVRBillingListener billingListener;
	private IMVRDLCListener dlcListener;
	
	public void SetBillingListener(IMVRBillingListener _billinglistener)
	{
		billingListener = _billinglistener;
		// Readiness is reported as OK immediately on registration, before Init, which does nothing
		// here.
		billingListener.OnBillingReady(MVRBillingState.OK);
	}
	
	public void SetDLCListener(IMVRDLCListener _dlcListener)
	{
		dlcListener = _dlcListener;
	}
	
	public void Init()
	{
	}	
			
	public int GetItemCount(string item)
	{
		// Every id returns the same counter, so after one completed purchase of any item, every
		// item reports 1.
		return itemCount;
	}
	
	public void RestoreAll()
	{
		StartCoroutine(FireRestoredAllEvent());
	}
	
	public void Purchase(string id)
	{
		MVRBillingPurchaseType type = MVRBilling.GetPurchaseType(id);
		if (type == MVRBillingPurchaseType.UNKNOWN)
		{
			Debug.LogError("Item not found: " + id);
			// An id missing from all MVRBilling lists is reported as failed with a null item
			// instead of a filled one.
			StartCoroutine(FirePurchaseFailedEvent(null));
			return;
		}
		
		MVRBillingItem item = new MVRBillingItem();
		// Place test purchase features here
		item.available = true;
		item.id = id;
		item.type = type;
		// The price is the float followed by a euro sign, so 0.99 gives "0.99€".
		item.price = nextPurchasePrice + "€";
		item.name = nextPurchaseItemName;
		item.description = nextPurchaseItemDesc;
		item.platformSpecificId = id;
		
		// Because the count is shared, once anything has been bought, every non-consumable or
		// subscription purchase is reported as failed because it counts as already owned.
		if (type != MVRBillingPurchaseType.CONSUMABLE && GetItemCount(id) > 0)
		{
			Debug.LogError("Non consumable item already purchased: " + id);
			StartCoroutine(FirePurchaseFailedEvent(item));
			return;
		}
		
		// Any nextPurchaseState other than these three fires no callback.
		if (nextPurchaseState == MVRBillingPurchaseState.COMPLETED)
		{
			Debug.Log("Purchase OK: " + id);
			StartCoroutine(FirePurchaseCompletedEvent(item));	
		} 
		else if (nextPurchaseState == MVRBillingPurchaseState.CANCELED)
		{
			Debug.Log("Purchase Canceled: " + id);
			StartCoroutine(FirePurchaseCanceledEvent(item));			
		}
		else if (nextPurchaseState == MVRBillingPurchaseState.FAILED)
		{
			Debug.Log("Purchase Failed: " + id);
			StartCoroutine(FirePurchaseFailedEvent(item));
		}
	}	
	
	private System.Collections.IEnumerator FirePurchaseCompletedEvent(MVRBillingItem item)
	{
		// The count rises before the wait, so GetItemCount already reflects the purchase during
		// the one-second delay.
		itemCount ++;
		yield return StartCoroutine(MVRCoroutine.ForceWaitForSeconds(1));
		
		billingListener.OnBillingCompleted(item, "Test receipt");
	}
	
	private System.Collections.IEnumerator FirePurchaseCanceledEvent(MVRBillingItem item)
	{
		yield return StartCoroutine(MVRCoroutine.ForceWaitForSeconds(1));
		
		billingListener.OnBillingCanceled(item);
	}
	
	private System.Collections.IEnumerator FirePurchaseFailedEvent(MVRBillingItem item)
	{
		yield return StartCoroutine(MVRCoroutine.ForceWaitForSeconds(1));
		
		billingListener.OnBillingFailed(item);
	}
	
	private System.Collections.IEnumerator FireRestoredAllEvent()
	{
		yield return StartCoroutine(MVRCoroutine.ForceWaitForSeconds(1));
		
		billingListener.OnBillingRestored(nextRestoreOK);
	}
}
