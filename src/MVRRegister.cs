using UnityEngine;
using System.Collections;

using SimpleJSON;

/// <summary>
/// Single persistent instance that stores registration state in PlayerPrefs, checks the stored
/// email against a server, and reports through listeners.
/// </summary>
public class MVRRegister : MonoBehaviour {
	public bool resetAtStart;
	private IMVRRegisterListener registerListener;
	
	bool _resetAtStart;
	
	private static MVRRegister _instance;
	
	void Awake(){
		if (_instance != null) {
			Destroy(gameObject);
			return;
		}
		_instance = this;
		DontDestroyOnLoad(transform.root.gameObject);
		_resetAtStart = resetAtStart;
		// Reset runs in Awake, before Start, so Start sees a cleared user and reaches the
		// OnUserRequired branch.
		if(_resetAtStart)
			Reset ();
	}
	
	// set a custom register listener
	public static void SetRegisterListener(IMVRRegisterListener listener){
		// Only the first listener is kept, and later calls are ignored.
		if (_instance.registerListener == null) {
		_instance.registerListener = listener;
		}
	}


	
	// Use this for initialization
	void Start () {
		// A listener must be set before this runs. The order of checks is premium, then
		// registered, then missing email. Otherwise the stored email is sent again.
		registerListener.OnChecking();
		if (UserIsPremium()) {
			registerListener.OnResponse (MVRRegisterResponse.ACTIVE);
		} else if (UserIsRegistered()){
			registerListener.OnResponse (MVRRegisterResponse.REGISTERED);
		} else if (UserIsRequired()) {
			registerListener.OnUserRequired();
		}else{
			Register(GetUserEmail());
		}
	}	
	
	// get registered user email
	public static string GetUserEmail(){
		return PlayerPrefs.GetString("mvrEmail", string.Empty);
	}
	// if is required a new user
	public static bool UserIsRequired(){
		 return (PlayerPrefs.GetString("mvrEmail", string.Empty) == string.Empty);
	}
	// user is a premium MVR user
	public static bool UserIsPremium(){
		return (PlayerPrefs.GetInt ("mvrProductActive", 0)==1);
	}
	public static bool UserIsRegistered(){
		return (PlayerPrefs.GetInt ("landerexUser", 0)==1);
	}
	// called when user update state on MVRRegisterMenu
	public static void UpdateRegisterState(IMVRRegisterUpdateListener listener = null){
		// With no stored email, the listener is told the update finished and no request is made.
		if(UserIsRequired()){
			if (listener != null)
				listener.OnRegisterStateUpdated();
			return;
		}
		_instance.StartCoroutine( verifyUser(listener, true) );
	}
	// reset user to default values
	public static void Reset(){
		Debug.Log ("reset register");
		// Remove keys from current registered user
		PlayerPrefs.SetInt ("mvrProductActive", 0);
		PlayerPrefs.SetInt ("landerexUser", 0);
		PlayerPrefs.SetString ("mvrEmail", string.Empty);
	}
	// called when user clicks register button on MVRRegister or the app automatically wants to get a response
	public static bool Register(string _email){
		if(_instance.registerListener==null){
			Debug.LogError("You must set a register listener before call MVRRegister API");
			return false;
		}
		// requesting is static and set by verifyUser, so a second call while a request runs is
		// refused.
		if(requesting){
			Debug.LogError("A request is currently in progress");
			return false;
		}
		Debug.Log ("Set Email: " + _email);
		if (_email==string.Empty){
			_instance.registerListener.OnResponse(MVRRegisterResponse.NO_EMAIL);
			return false;
		}else if(!validateEmail(_email)){
			_instance.registerListener.OnResponse(MVRRegisterResponse.INVALID_EMAIL);
			return false;
		}else{
			// The email is saved before the server answers, so it stays stored even when the
			// request fails.
			PlayerPrefs.SetString("mvrEmail", _email);
			PlayerPrefs.Save();
		}
		
		_instance.StartCoroutine ( verifyUser(null) );
		return true;
	}
	// notify the response
	static void notifyResponse(IMVRRegisterUpdateListener listener, MVRRegisterResponse response, bool updating){
		// updating chooses the per-call listener; otherwise the registered listener gets the
		// result.
		if (response == MVRRegisterResponse.ERROR) {
			if (updating) {
				if (listener != null)
					listener.OnRegisterStateFailed ();
			} else {
				if (_instance.registerListener != null)
					_instance.registerListener.OnRequestFailed();	
			}	
		} else {
			if (updating) {
				if (listener != null)
					listener.OnRegisterStateUpdated ();
			} else {
				if (_instance.registerListener != null)
					_instance.registerListener.OnResponse (response);
			}	
		}
	}// called when user clicks register button on MVRRegister or the app automatically wants to get a response
	private static IEnumerator verifyUser(IMVRRegisterUpdateListener listener, bool updating = false){
		if(requesting)
			yield break;
		_instance.registerListener.OnChecking();
		requesting  = true;
		// get system info
		int systemId 	= MVRSystemInfo.GetSystemId();	
		string idiom 	= MVRSystemInfo.GetIdiomId ();
		string appId 	= MVRAppTracking.GetAppId();

		// build url
		string url = MVRSystemInfo.GetAPIURL ("customer_validation");
		// add user data
		string user = GetUserEmail ();

		// Only the email is escaped. The other values are appended as returned.
		url += "?u="+WWW.EscapeURL(user)+"&a="+appId+"&s="+systemId+"&i="+idiom;
		// load data from server
		yield return _instance.StartCoroutine (MVRCoroutine.ForceWaitForSeconds (2.5f));
		
		WWW www = new WWW (url);
		yield return www;
		string data = www.text;
		string error = www.error;
		
		_instance.registerListener.OnFinished();
		
		if (error == null) {
			try {
				Debug.Log ("Server response: " + data);
				// When we get a response parse it and send the answer to the listener
				var response = JSON.Parse(data);
				var status = (string)response["status"];
				// "ok" sets the product active. "inactive" and "email_sent" clear it. "registered"
				// clears it and also marks the user registered. Any other status reports ERROR and
				// leaves the stored flags unchanged.
				if (status == "ok"){
					PlayerPrefs.SetInt("mvrProductActive", 1);
					PlayerPrefs.Save();
					notifyResponse(listener, MVRRegisterResponse.ACTIVE, updating);
				}else if (status=="inactive"){
					PlayerPrefs.SetInt("mvrProductActive", 0);
					PlayerPrefs.Save();
					notifyResponse(listener, MVRRegisterResponse.INACTIVE, updating);
				}else if (status=="email_sent"){
					PlayerPrefs.SetInt("mvrProductActive", 0);
					PlayerPrefs.Save();
					notifyResponse(listener, MVRRegisterResponse.EMAIL_SENT, updating);
				}else if (status=="registered"){
					PlayerPrefs.SetInt("mvrProductActive", 0);
					PlayerPrefs.SetInt("landerexUser", 1);
					PlayerPrefs.Save();
					notifyResponse(listener, MVRRegisterResponse.REGISTERED, updating);
				}else{
					notifyResponse(listener, MVRRegisterResponse.ERROR, updating);
				}
			} catch(System.Exception e) {
				Debug.Log (e);
				// This may occur if data is null
				notifyResponse(listener, MVRRegisterResponse.ERROR, updating);
			}
		} else {
			Debug.LogError (error);
			notifyResponse(listener, MVRRegisterResponse.ERROR, updating);
		}
		// This is cleared only after the listener is notified, so a listener that calls Register
		// from its callback is refused as busy.
		requesting = false;
	}
	// check for remind message after X executions of the app
	public static void Remind(MVRRegisterReminder.onCancelDelegate d){
		// Requires a child named "MVRRegisterController" with at least one such component in it or
		// its children, inactive ones included.
		MVRRegisterController rc = _instance.transform.FindChild ("MVRRegisterController").gameObject.GetComponentsInChildren<MVRRegisterController> (true) [0];
		rc.registerReminder.SetOnCancelDelegate (d);
		rc.registerReminder.EnterMenu ();
	}
	// call to show register menu
	public static void ShowRegister(){
		MVRRegisterMenu rc = _instance.transform.FindChild ("MVRRegisterMenu").gameObject.GetComponentsInChildren<MVRRegisterMenu> (true) [0];
		rc.EnterMenu ();
	}
	// show register error if request error
	public static void ShowRequestError(MVRUserTouchMessage.onTouchDelegate d){
		MVRRegisterController rc = _instance.transform.FindChild ("MVRRegisterController").gameObject.GetComponentsInChildren<MVRRegisterController> (true) [0];
		rc.registerError.Show (d);
	}
	private static bool validateEmail(string address){
		string[] mailbox = address.Split(new char[] {'@'});
		if(mailbox.Length == 2){
			string[] domain = mailbox[1].Split(new char[] {'.'});
			if(domain.Length >= 2)
			{
				if(domain[domain.Length - 1].Length == 0){
					return false;
				}
				return true;
			}else{
				return false;
			}
		}else{
			return false;
		}
	}
	private static bool requesting=false;
}
