using UnityEngine;

/// <summary>
/// Drives this camera's local rotation from a native head tracker, polled about 30 times a second,
/// and switches between the two side-by-side eye objects and a single eye.
/// </summary>
public class MVRCamera : MonoBehaviour {
	public bool useMageticFieldSensor;
	public GameObject leftEye;
	public GameObject rightEye;
	public GameObject noSBSEye;
	public string appLicenseKey = string.Empty;
	public bool enableTrackingAtStart = true;
	
	// set this camera as the active camera
	void Awake(){
		activeCamera = this;
	}
	
	// Use this for initialization
	void Start () {
		// Returning here leaves MVRinstance null and schedules no polling.
		if(appLicenseKey==string.Empty){
			Debug.LogError("You must enter your app license key in the MVRCamera instance");
			return;
		}
		// Unity's gyroscope is switched off, so rotation comes only from the native tracker.
		Input.gyro.enabled = false;

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		/* set an empty vector 3 */
		orientation = new Vector3();
		
		MVRinstance = new AndroidJavaObject ("com.landerex.mvr.MVR");
		MVRinstance.Call("init", appLicenseKey);
		MVRinstance.Call("enableMagAccelYaw", useMageticFieldSensor);
		if(enableTrackingAtStart){
			// The first poll runs after half a second, then every 1/30 s (about 33 ms).
			InvokeRepeating("UpdateSensors", 0.5f, 1.0f/30.0f);
		}
		// create text object
		infoText = new GameObject ();
		infoText.transform.position = new Vector3 (0.5f, 0.5f, 2.0f);
		infoText.AddComponent ("GUIText");
		infoText.guiText.text = "Landerex MVR";
		infoText.guiText.fontSize = 36;
		// UI layer
		infoText.layer = 5;
		infoText.guiText.color = new Color (1, 0, 0, 1);
		infoText.guiText.anchor = TextAnchor.MiddleCenter;
		infoText.guiText.enabled = false;
		
		// This is read after polling is scheduled but before the first poll at 0.5 s. Tracker
		// angles are added on top of this starting pose.
		initialOrientation = transform.localRotation.eulerAngles;
	}

	/* static function to get active camera from subviews on vr mode */
	public static MVRCamera GetActiveCamera(){
		return activeCamera;
	}
	public void Disable(){
		CancelInvoke("UpdateSensors");
	}
	/// <summary>
	/// This polls once at once so rotation is current before the repeat starts. Each call schedules
	/// another repeat, and Disable cancels all of them by name.
	/// </summary>
	public void Enable(){
		activeCamera = this;
		UpdateSensors();
		InvokeRepeating("UpdateSensors", 0.0f, 1.0f/30.0f);
	}
	public void DisableSBS(){
		if(IsSBS()){
			Debug.Log("disable sbs");
			leftEye.SetActive(false);	
			rightEye.SetActive(false);
			noSBSEye.SetActive(true);
		}	
	}
	public void EnableSBS(){
		if(!IsSBS()){
			Debug.Log("enable sbs");
			leftEye.SetActive(true);	
			rightEye.SetActive(true);
			noSBSEye.SetActive(false);
		}	
	}
	public bool IsSBS(){
		// Side-by-side mode is judged only from the single-eye object. The two eye objects are not
		// checked.
		return !noSBSEye.activeSelf;	
	}
	// Update sensors information => rotation, orientation, etc
	void UpdateSensors(){
		Quaternion r= new Quaternion();
		// get final camera rotation and connection status
		int st = MVRinstance.Call<int>("update");
		// if not connected show infotext
		if (st != 0) {
			infoText.guiText.enabled = true;	
			infoText.guiText.text = "E" + st + ": No Internet connection";
		} else {
			infoText.guiText.enabled = false;
		}
		// get euler angles from native MVR
		orientation.x = MVRinstance.Call<float>("getPitch");
		orientation.y = MVRinstance.Call<float>("getYaw");
		orientation.z = MVRinstance.Call<float>("getRoll");
		// compose final rotation based on initial orientation
		r.eulerAngles = orientation + initialOrientation;
		// set the rotation to camera object
		transform.localRotation = r;
	}
	// Pause or resume native tracking with the application
	void OnApplicationPause(bool pauseStatus) {
		// without a license key no native tracker was created
		if (MVRinstance == null)
			return;
		// If the application is paused
		if (pauseStatus){
			MVRinstance.Call("pause");
		}
		else{
			MVRinstance.Call("resume");
		}
	}
	private static MVRCamera activeCamera;
	private Vector3 orientation;
	private GameObject infoText;
	private Vector3 initialOrientation;
	private AndroidJavaObject MVRinstance;
}
