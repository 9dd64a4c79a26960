/*
 * Demo purchase screen for one configurable item id. It registers itself as the billing listener
 * in Awake and offers Buy and Restore buttons. The on-screen count is refreshed only when a
 * restore succeeds or a purchase of that same id completes.
 */
using UnityEngine;

public class DemoBilling : MonoBehaviour, IMVRBillingListener
{
	public string testItemId = "com.test.item1";
	/// <summary>
	/// Cached count for testItemId. It starts at 0 and changes only in the restore and completion
	/// callbacks, not on each GUI repaint.
	/// </summary>
	private int testItem1;
	
	private void Awake()
	{
		MVRBilling.SetBillingListener(this);
	}
	
	void OnGUI() {
		if (GUI.Button(new Rect(0, 
			Screen.height - Screen.width/12f, 
			Screen.width/2f, 
			Screen.width/12f), "Buy"))
		{
			MVRBilling.Purchase(testItemId);
		}
		
		if (GUI.Button(new Rect(Screen.width/2f, 
			Screen.height - Screen.width/12f, 
			Screen.width/2f, 
			Screen.width/12f), "Restore transactions"))
		{
			MVRBilling.RestoreAll();
		}	

		GUI.Label(new Rect(10, 10, 500, 50), "Item com.test.item1 count: "+testItem1);
	}

    public void OnBillingReady(MVRBillingState state) {
		Debug.Log("Billing ready. State: " + state);
	}

    public void OnBillingRestored(bool ok) {
		if (ok) {
			Debug.Log("Items restored ok");
			testItem1 = MVRBilling.GetItemCount(testItemId);
		} else {
			Debug.LogError("Error restoring items");
		}
	}

    public void OnBillingCanceled(MVRBillingItem item) {
		Debug.LogError("Item purchase canceled by user: " + item.id);
	}

    public void OnBillingFailed(MVRBillingItem item) {
		Debug.LogError("Item purchase failed: " + item.id);
	}

    public void OnBillingCompleted(MVRBillingItem item, string receipt) {
		Debug.Log("Item purchase completed: " + item.id);
		Debug.Log("Receipt: " + receipt);
		// Completions for any other id leave the displayed count unchanged.
		if (item.id == testItemId) testItem1 = MVRBilling.GetItemCount(item.id);
	}

    public void OnBillingDeferred(MVRBillingItem item) {
		Debug.Log("Item purchase waiting for parent approval: " + item.id);
	}

    public void OnBillingRefunded(MVRBillingItem item) {
		Debug.Log("Item was refunded: " + item.id);
	}
}
