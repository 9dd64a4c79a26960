/// <summary>
/// Receives whether the app receipt was found valid.
/// </summary>
public interface IMVRAppReceiptListener
{
	void OnAppReceiptChecked(bool valid);
}
