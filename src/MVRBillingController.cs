/*
 * Minimal billing listener that registers itself in Awake and only logs each callback: ready
 * state, restore result, cancellation, failure, completion with its receipt, deferral awaiting
 * approval, and refund.
 */
using UnityEngine;

public class MVRBillingController : MonoBehaviour, IMVRBillingListener
{
	private void Awake()
	{
		// This registers only if MVRBilling's Awake has already filled its item lists; otherwise
		// MVRBilling logs a warning and keeps no listener.
		MVRBilling.SetBillingListener(this);
	}

    public void OnBillingReady(MVRBillingState state) {
		Debug.Log("Billing ready. State: " + state);
	}

    public void OnBillingRestored(bool ok) {
		if (ok) Debug.Log("Items restored ok");
		else Debug.LogError("Error restoring items");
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
	}

    public void OnBillingDeferred(MVRBillingItem item) {
		Debug.Log("Item purchase waiting for parent approval: " + item.id);
	}

    public void OnBillingRefunded(MVRBillingItem item) {
		Debug.Log("Item was refunded: " + item.id);
	}
}
