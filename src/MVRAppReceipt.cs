/*
 * Persistent singleton that decides whether the player owns a paid copy and stores the verdict in
 * the PlayerPrefs key MVRPaidVersion. A copy counts as paid when its original version is older
 * than firstFreeVersion. In the code here, the receipt queries return fixed answers:
 * RequestValidation answers its listener false at once, and CanValidate returns false, so
 * CheckPaidVersion returns false at its first step without writing the key. IsPaidVersion only
 * reads the stored key.
 */
using System;
using UnityEngine;

public class MVRAppReceipt : MonoBehaviour
{
	public string firstFreeVersion = "0.0";
	public bool resetAtStart;
	public string testOriginalVersion = "unknown";
	public bool testReceiptIsValid = true;
	public bool testCanValidate = true;
	public bool sandboxIsPaidVersion;
	/// <summary>
	/// Static so the test coroutine can answer whoever called RequestValidation, which is the only
	/// place it is set.
	/// </summary>
	private static IMVRAppReceiptListener listener;
	private static MVRAppReceipt _instance;
	
	private void Awake()
	{
		// A second instance, for example one created when the scene reloads, destroys itself. The
		// first instance survives scene loads, so its inspector values are the ones
		// CheckPaidVersion reads through _instance.
		if (_instance != null)
		{
			Destroy(gameObject);
		}
		else
		{
			_instance = this;
			DontDestroyOnLoad(transform.root.gameObject);
			// The reset happens only on the first instance. Until CheckPaidVersion writes the key
			// again, IsPaidVersion falls back to 0 and reports not paid.
			if (resetAtStart) PlayerPrefs.DeleteKey("MVRPaidVersion");
		}
	}
	
	public static void RequestValidation(IMVRAppReceiptListener _listener)
	{
		listener = _listener;
		listener.OnAppReceiptChecked(false);
	}
	
	public static string GetOriginalAppVersion()
	{
		return "unknown";
	}
	
	public static bool ReceiptIsValid()
	{
		return false;
	}

	public static bool CanValidate()
	{
		return false;
	}
	
	/// <summary>
	/// Compares dot-separated integer versions part by part and returns 1, -1 or 0; if either
	/// string is empty it returns 0. For example, "1.2" against "1.10" gives -1 because 2 &lt; 10.
	/// "1.2.0" against "1.2" gives 1, because A still has a part when B has none, even though that
	/// part is zero. A non-numeric part throws from int.Parse.
	/// </summary>
	public static int CompareVersions(string versionA, string versionB)
	{
		Debug.Log("Compare versions");
		if (versionA.Equals(string.Empty) || versionB.Equals(string.Empty)) return 0;
		// "."[0] is the char '.', which selects the Split overload that takes chars.
		string[] versionASplitted = versionA.Split("."[0]);
		string[] versionBSplitted = versionB.Split("."[0]);
		int index = 0;
		foreach (string part in versionASplitted)
		{
			Debug.Log("part: " + part);
			
			int partNumber = int.Parse(part);
			if (versionBSplitted.Length > index)
			{
				int versionBPartNumber = int.Parse(versionBSplitted[index]);
				if (partNumber > versionBPartNumber) return 1;
				if (partNumber < versionBPartNumber) return -1;
			}
			else
			{
				return 1;	
			}
			index ++;
		}
		if (versionBSplitted.Length > versionASplitted.Length) return -1;
		return 0;
	}
	
	public static bool CheckPaidVersion()
	{
		if (!CanValidate()) return false;
		
		string originalVersion = GetOriginalAppVersion();
		
		// Unless sandboxIsPaidVersion is set, an original version of exactly "1.0" counts as not
		// paid and leaves the stored key untouched.
		if (!_instance.sandboxIsPaidVersion && originalVersion == "1.0")
		{
			return false;	
		}
		Debug.Log("originalVersion: " + originalVersion);
		
		// For example, original "1.2" with firstFreeVersion "2.0" compares as -1, so 1 is stored
		// and the copy counts as paid.
		if (originalVersion != "unknown" && CompareVersions(originalVersion, _instance.firstFreeVersion) < 0)
		{
			PlayerPrefs.SetInt("MVRPaidVersion", 1);
			PlayerPrefs.Save();
			return true;
		}
		
		PlayerPrefs.SetInt("MVRPaidVersion", 0);
		PlayerPrefs.Save();
		
		return false;
	}
	
	public static bool IsPaidVersion()
	{
		return (PlayerPrefs.GetInt("MVRPaidVersion", 0) == 1);
	}
	
	private System.Collections.IEnumerator checkFinished()
	{
		return null;
	}
	
	private System.Collections.IEnumerator waitForRequestFinished()
	{
		return null;
	}
	
	private System.Collections.IEnumerator FireTestReceiptCheckedEvent()
	{
		Debug.Log("FireTestReceiptCheckedEvent");
		// Waits one second and then reports testReceiptIsValid. The listener must already have
		// been set by RequestValidation.
		yield return StartCoroutine(MVRCoroutine.ForceWaitForSeconds(1));
		
		listener.OnAppReceiptChecked(testReceiptIsValid);
	}
}
