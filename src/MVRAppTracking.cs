/*
 * Singleton that copies the inspector app id into a static field and sends usage events as GET
 * requests. Track builds the URL from the event's integer value, the app id, the system id, the
 * stored email (default "unknown"), the language id and the escaped info text. It then runs the
 * request as a coroutine on the surviving instance, so this instance's Awake must run before any
 * Track call.
 */
using UnityEngine;

public class MVRAppTracking : MonoBehaviour
{
	public string appId = "<Place your app id here>";
	private static string _appId;
	private static MVRAppTracking _instance;
	
	public static string GetAppId()
	{
		return _appId;
	}
	
	private void Awake()
	{
		if (_instance != null)
		{
			Destroy(gameObject);
		}
		else
		{
			_instance = this;
			DontDestroyOnLoad(transform.root.gameObject);
			_appId = appId;
		}
	}
	
	public static void Track(MVRAppEvent e, string info)
	{
		int sysId = MVRSystemInfo.GetSystemId();
		string usercode = PlayerPrefs.GetString("mvrEmail", "unknown");
		string idiomId = MVRSystemInfo.GetIdiomId();
		string url = MVRSystemInfo.GetAPIURL("event_registration");
		url = url + "?event_id=" + (int)e;
		url = url + "&app_id=" + GetAppId();
		url = url + "&system_id=" + sysId;
		url = url + "&usercode=" + WWW.EscapeURL(usercode);
		url = url + "&idiom_id=" + idiomId;
		url = url + "&info=" + WWW.EscapeURL(info);
		Debug.Log(url);
		_instance.StartCoroutine(MVRHTTPTask.Request(url));
	}
}
