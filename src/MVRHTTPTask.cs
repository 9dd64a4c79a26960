/*
 * Coroutine that fetches a URL, then hands the text, or the error, to an optional listener.
 */
using System.Collections;

public class MVRHTTPTask{
	public static IEnumerator Request(string url, IMVRHTTPTaskListener listener = null){
		UnityEngine.WWW www = new UnityEngine.WWW (url);
		yield return www;
		if (listener != null) {
			if (www.error == null) {
				listener.OnHTTPTaskResponse(www.text);
			} else {
				listener.OnHTTPTaskFailed(www.error);	
			}
		}
	}
}
