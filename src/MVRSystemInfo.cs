using UnityEngine;

public class MVRSystemInfo : MonoBehaviour
{
	// base address of the web API, services are reached as apiURL + service + ".php"
	public string apiURL = "http://tracking.example/services/";
	private static string _apiURL;
	private static MVRSystemInfo _instance;
	
	private void Awake()
	{
		// The first instance wins. Later ones destroy their object, so their apiURL is ignored.
		if (_instance != null)
		{
			Destroy(gameObject);
		}
		else
		{
			_instance = this;
			DontDestroyOnLoad(transform.root.gameObject);
			_apiURL = apiURL;
		}
	}
	
	public static string GetAPIURL(string service)
	{
		// Before Awake, _apiURL is null, so "register" gives just "register.php". With apiURL
		// "api/", it gives "api/register.php".
		return _apiURL + service + ".php";
	}
	
	public static int GetSystemId()
	{
		switch (Application.platform)
		{
			case RuntimePlatform.Android: return 1;
			case RuntimePlatform.IPhonePlayer: return 2;
			default: return 0;
		}
	}
	
	public static string GetStoreName()
	{
		switch (Application.platform)
		{
			case RuntimePlatform.Android: return "google";
			case RuntimePlatform.IPhonePlayer: return "apple";
			default: return "unknown";
		}
	}
	
	// two-letter code of the device language
	public static string GetIdiomId()
	{
		if (Application.systemLanguage == SystemLanguage.Spanish) return "es";
		return "en";
	}
}
