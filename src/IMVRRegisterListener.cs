/// <summary>
/// MVRRegisterController sets itself as this listener in its Awake.
/// </summary>
public interface IMVRRegisterListener
{
	void OnChecking();
	void OnResponse(MVRRegisterResponse response);
	void OnUserRequired();
	void OnFinished();
	void OnRequestFailed();
}
