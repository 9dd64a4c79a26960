/// <summary>
/// Receives the response text of an HTTP task, or its error.
/// </summary>
public interface IMVRHTTPTaskListener
{
	void OnHTTPTaskResponse(string response);
	void OnHTTPTaskFailed(string error);
}
