/// <summary>
/// Reports download progress, failure and completion for content, keyed by item id.
/// </summary>
public interface IMVRDLCListener
{
	void OnDLCProgressed(string item, float progress);
	void OnDLCFailed(string item, string error);
	void OnDLCCompleted(string item, string path);
}
