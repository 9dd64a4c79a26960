/*
 * Production billing backend built on Unibill. Init registers each configured item id with its
 * purchase type, subscribes to Unibiller's purchase and download events and starts the biller.
 * Store events are converted to MVRBillingItem and MVRBillingState values and forwarded to the
 * listeners. A completed purchase is first checked by posting its receipt to a remote verification
 * endpoint, and is reported as completed only when that endpoint answers status "ok". Since the
 * handlers call the listeners directly, SetBillingListener must come before Init, and
 * SetDLCListener must come before any download event.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using UnityEngine;
using Unibill;
using SimpleJSON;

public class MVRBillingProd : MonoBehaviour, IMVRBillingEnvironment
{	
	///// Purchase event listener /////
	
	private IMVRBillingListener billingListener;
	private IMVRDLCListener dlcListener;
	
	///// Test purchase options /////
	
	public bool sandbox;
	public bool resetAtStart;
	
	
	///// MVRBilling Prod Environment methods /////
	
	public void SetBillingListener(IMVRBillingListener _billinglistener)
	{
		billingListener = _billinglistener;
	}
	
	public void SetDLCListener(IMVRDLCListener _dlcListener) 
	{
		dlcListener = _dlcListener;
	}
	
	private bool started;
	private string firstFreeVersion;
	
	public void Init()
	{				
		// The started flag makes Init run once, so the handlers are not subscribed twice; a second
		// subscription would deliver every event twice.
		if (started) return;
		
		Debug.Log("BillingProd Init");
		
		var productDefinitions = new System.Collections.Generic.List<ProductDefinition>();
		
		// These lists come from MVRBilling, whose SetBillingListener checks them for null before
		// it calls Init.
		foreach (string id in MVRBilling.GetConsumableItems())
		{
			productDefinitions.Add(new ProductDefinition(id, PurchaseType.Consumable));
		}
		
		foreach (string id in MVRBilling.GetNonConsumableItems())
		{
			productDefinitions.Add(new ProductDefinition(id, PurchaseType.NonConsumable));
		}
		
		foreach (string id in MVRBilling.GetSubscriptions())
		{
			productDefinitions.Add(new ProductDefinition(id, PurchaseType.Subscription));
		}
		
		Unibiller.onBillerReady += onReady;
		Unibiller.onTransactionsRestored += onRestored;
		Unibiller.onPurchaseCancelled += onCanceled;
		Unibiller.onPurchaseFailed += onFailed;
		Unibiller.onPurchaseCompleteEvent += onPurchased;
		Unibiller.onPurchaseDeferred += onDeferred;
		Unibiller.onPurchaseRefunded += onRefunded;
		
		Unibiller.onDownloadProgressedEvent += onDownloadProgressed;			
		Unibiller.onDownloadFailedEvent += onDownloadFailed;			
		Unibiller.onDownloadCompletedEvent += onDownloadCompleted;			
		
		started = true;
		
		Unibiller.Initialise(productDefinitions);
		Debug.Log("Starting Unibiller");
	}
	
	public int GetItemCount(string itemId)
	{
		return Unibiller.GetPurchaseCount(itemId);
	}
	
	public void RestoreAll()
	{
		Unibiller.restoreTransactions();
	}
	
	public void Purchase(string id)
	{
		Unibiller.initiatePurchase(id, string.Empty);
	}
		
	
	///// Unibiller wrapper methods /////
	
	private MVRBillingState stateToMVR(UnibillState state)
	{
		switch(state)
		{
			case UnibillState.SUCCESS: return MVRBillingState.OK;
			case UnibillState.SUCCESS_WITH_ERRORS: return MVRBillingState.WARNING;
			case UnibillState.CRITICAL_ERROR: return MVRBillingState.ERROR;
			default: return MVRBillingState.UNKNOWN;
		}
	}
	
	private MVRBillingPurchaseType purchaseTypeToMVR(PurchaseType type)
	{
		switch(type)
		{
			case PurchaseType.Consumable: return MVRBillingPurchaseType.CONSUMABLE;
			case PurchaseType.NonConsumable: return MVRBillingPurchaseType.NONCONSUMABLE;
			case PurchaseType.Subscription: return MVRBillingPurchaseType.SUBSCRIPTION;					
			default: return MVRBillingPurchaseType.UNKNOWN;
		}
	}
	
	/// <summary>
	/// Copies the store's localized price, title and description, and puts the store's local id
	/// into platformSpecificId while id keeps the configured id.
	/// </summary>
	private MVRBillingItem itemToMVR(PurchasableItem purchasable)
	{
		MVRBillingItem item = new MVRBillingItem( );
		item.available = purchasable.AvailableToPurchase;
		item.id = purchasable.Id;
		item.type = purchaseTypeToMVR(purchasable.PurchaseType);
		item.price = purchasable.localizedPriceString;
		item.name = purchasable.localizedTitle;
		item.description = purchasable.localizedDescription;
		item.platformSpecificId = purchasable.LocalId;
		return item;
	}	
	
	///// Unibiller purchase events /////
	
	private void onReady(UnibillState state)
	{
		Debug.Log("Billing API status: " + state);
		// With resetAtStart, locally recorded transactions are wiped each time the biller reports
		// ready, so purchase counts start again from zero.
		if (resetAtStart)
		{
			Unibiller.clearTransactions();
		}
		
		billingListener.OnBillingReady(stateToMVR(state));		
	}
	
	private void onRestored(bool success)
	{
		billingListener.OnBillingRestored(success);
	}
	
	private void onCanceled(PurchasableItem item)
	{
		billingListener.OnBillingCanceled(itemToMVR(item));
	}
	
	private void onFailed(PurchasableItem item)
	{
		billingListener.OnBillingFailed(itemToMVR(item));
	}
	
	private void onPurchased(PurchaseEvent e)
	{
		// Completion is not forwarded straight away; verifyReceipt decides whether it is reported
		// as completed or failed.
		StartCoroutine(verifyReceipt(e));
	}
	
	private void onDeferred(PurchasableItem item)
	{
		billingListener.OnBillingDeferred(itemToMVR(item));		
	}
	
	private void onRefunded(PurchasableItem item)
	{
		billingListener.OnBillingRefunded(itemToMVR(item));		
	}
	
	
	///// Unibiller DLC events ///////
	
	private void onDownloadProgressed(string item, int progress)
	{
		dlcListener.OnDLCProgressed(item, 1f / progress);		
	}
	
	private void onDownloadFailed(string item, string error)
	{
		dlcListener.OnDLCFailed(item, error);		
	}
	
	private void onDownloadCompleted(string item, DirectoryInfo dir)
	{
		dlcListener.OnDLCCompleted(item, dir.FullName);		
	}	
	
	///// Receipt validation /////
	
	/// <summary>
	/// Validate the receipt with the remote verification service
	/// </summary>
	private IEnumerator verifyReceipt(PurchaseEvent e)
	{
		// The endpoint name is the store name plus "_verify_receipt", so each store gets its own
		// verification URL.
		string store = MVRSystemInfo.GetStoreName();
		string url = MVRSystemInfo.GetAPIURL(store + "_verify_receipt");
		
		WWWForm post = new WWWForm();
		// Form fields: r carries the raw receipt, a carries the app id from MVRAppTracking, and
		// s=1 is added only in sandbox mode.
		post.AddField("r", e.Receipt);
		post.AddField("a", MVRAppTracking.GetAppId());
		if (sandbox) post.AddField("s", "1");
			
		Debug.Log("Request: " + url);
		
		WWW www = new WWW(url, post.data);
		
		// Yielding the WWW suspends the coroutine until the request finishes.
		yield return www;
		
		if (www.error == null)
		{				
			Debug.Log("Response: " + www.text);
			
			JSONNode response = JSON.Parse(www.text);
			string status = response["status"];
				
			if (status == "ok")
			{
				billingListener.OnBillingCompleted(itemToMVR(e.PurchasedItem), e.Receipt);				
			}
			else 
			{
				// Any status other than "ok" counts as rejection. The message is logged, the local
				// transaction for that item is cleared so it does not count as owned, and the
				// purchase is reported as failed.
				Debug.LogError(response["msg"]);
				Unibiller.clearTransaction(e.PurchasedItem.Id);
				onFailed(e.PurchasedItem);
			}
		} 
		else 
		{
			Debug.Log("Response: " + www.error);
			Debug.LogError(www.error);
			
			// A network error takes the same path as a rejection, so verifyReceipt reports
			// completion only after a successful "ok" answer.
			Unibiller.clearTransaction(e.PurchasedItem.Id);
			
			onFailed(e.PurchasedItem);
		}			
	}
	
	/// <summary>
	/// Returns the Base64 of the text's UTF-8 bytes, or an empty string for null or empty input;
	/// for example, "ab" becomes "YWI=".
	/// </summary>
	private string ToBase64( string text )
	{
		if( text == null || text == string.Empty ) 
			return string.Empty;
		
		return Convert.ToBase64String( Encoding.UTF8.GetBytes(text) );
	}	
}
