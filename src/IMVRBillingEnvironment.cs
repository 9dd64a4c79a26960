/// <summary>
/// A store backend for purchases, restores and item counts, reporting through the two listeners.
/// </summary>
public interface IMVRBillingEnvironment
{
	void SetBillingListener(IMVRBillingListener listener);
	void SetDLCListener(IMVRDLCListener listener);
	void Init();
	int GetItemCount(string item);
	void RestoreAll();
	void Purchase(string id);
}
