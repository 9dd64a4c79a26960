/// <summary>
/// Told whether an update of the register state succeeded or failed.
/// </summary>
public interface IMVRRegisterUpdateListener
{
	void OnRegisterStateUpdated();
	void OnRegisterStateFailed();
}
