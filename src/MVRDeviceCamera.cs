using UnityEngine;

/// <summary>
/// Shows the device camera feed in this object's GUITexture and raises onReady once the feed
/// reports a width above 100.
/// </summary>
public class MVRDeviceCamera : MonoBehaviour {
	public delegate void onReadyDelegate();
	public event onReadyDelegate onReady;
	WebCamTexture camTexture;
	int camW;
	int camH;
	Texture2D debugImageTex;

	int prevW;
	int prevH;
	public Vector3 CameraToScreenPoint(Vector3 pos) {
		pos.x = Screen.width/2*pos.x/camW;
		pos.y = Screen.height - pos.y - (Screen.height - camH)/2;
		
		return pos;
	}
	void Awake(){
		// Clears any listeners already on the event before the camera starts.
		if (onReady != null) {
			foreach (onReadyDelegate d in onReady.GetInvocationList()){
				onReady -= d;
			}
		}
		camTexture = new WebCamTexture();
		guiTexture.texture = camTexture;
		camTexture.Play();
		// Check when the camera is ready to invoke the delegate function
		InvokeRepeating("CheckCamera", 0.0f, 0.2f);
	}
	// public function to get the camera texture
	public WebCamTexture GetCameraTexture(){
		return camTexture;
	}
	public void SetOnReadyDelegate(onReadyDelegate _onReady){
		// clear all current listeners
		if (onReady != null) {
			foreach (onReadyDelegate d in onReady.GetInvocationList()){
				onReady -= d;
			}
		}
		// add new listener
		onReady += _onReady;
		// if is ready call the delegate function
		if (IsReady()){
			// This fires at once when the camera is already ready, because CheckCamera has stopped
			// and will not raise the event again.
			onReady();
		}
	}
	public bool IsReady(){
		// camW stays 0 until CheckCamera records a width above 100.
		return camW > 100;
	}
	// check if camera is ready
	void CheckCamera(){
		// Wait until video is initialized
		if (camTexture.width > 100){
			// cancel check when camera is ready
			CancelInvoke("CheckCamera");

			camW = camTexture.width;
			camH = camTexture.height;
			// resize camera aspect
			float sP  = Screen.height/((float)Screen.width/2);
			float relation = (float)camTexture.height/camTexture.width;
			transform.localScale = new Vector3(1, relation/sP, 1);
			// invoke the delegate
			if (onReady != null)
				onReady();
			Debug.Log("MVRDeviceCamera : Camera resolution: "+camTexture.width+"x"+camTexture.height);
		}
	}
	// enable device camera
	public void Enable(){
		if (camTexture.isPlaying == false) {
			camTexture.Play ();
		}
	}
	// disable device camera
	public void Disable(){
		if (camTexture.isPlaying == true) {
			camTexture.Stop();
		}
	}
	// release device camera
	void OnDestroy(){
		Disable();
	}
	// show device camera
	public void Show(){
		guiTexture.enabled = true;
	}
	// hide device camera
	public void Hide(){
		guiTexture.enabled = false;
	}
}
