/// <summary>
/// Every purchase outcome comes back with the item it concerns.
/// </summary>
public interface IMVRBillingListener
{
	void OnBillingReady(MVRBillingState state);
	void OnBillingRestored(bool ok);
	void OnBillingCanceled(MVRBillingItem item);
	void OnBillingFailed(MVRBillingItem item);
	void OnBillingCompleted(MVRBillingItem item, string receipt);
	void OnBillingDeferred(MVRBillingItem item);
	void OnBillingRefunded(MVRBillingItem item);
}
