using UnityEngine;

/// <summary>
/// Downsamples webcam frames into packed ARGB ints for a native face detector, and scales its
/// results back to camera pixels.
/// </summary>
public class MVRFaceDetection{
	// Face Detection Instance
	private AndroidJavaObject FDInstance;
	// Face Detection Pixel data
	Color32[] data;
	int[] colorsNative;
	// camera multiplier for resize the camera texture
	float multiplier;
	// webcam reference
	WebCamTexture camTexture;		
	int camW;
	int camH;
	
	int prevW;
	int prevH;
	bool initiated;
	// read pixels from Unity Texture and prepare to use it in the native call
	void PreparePreview(Color32[] data){
		// get multiplier for adapt to the new resolution
		float multW = (float)camW/prevW;
		float multH = (float)camH/prevH;
		float xP = 0.0f;
		float yP = 0.0f;
		// get precision texture (only a few pixels of the original texture)
		for (int row = prevH-1; row >= 0; row--)
		{
			for (int col = 0; col < prevW; col++)
			{
				// get column from original texture and prepare for the new preview texture
				Color32 pix = data[((int)yP * camW) + (int)xP];
				// pack color into a native ARGB int
				colorsNative[row * prevW + col] = -16777216 | ((pix.r & 0x0ff) << 16) | ((pix.g & 0x0ff) << 8) | pix.b;
				// move to next device pixel column
				xP+=multW;
			}
			xP=0.0f;
			// move to next device pixel row
			yP+=multH;
		}
	}
	// get an even number
	int Even (int n) {
		// Rounds toward zero to an even number. For example, 101 gives 100 and -3 gives -2.
		return (n/2)*2;
	}
	// initiate camera detection
	public void Init(WebCamTexture _camTexture, int maxFaces, int precision){
		Debug.Log("MVRFaceDetection : Init");
		camTexture = _camTexture;
		// The buffers are sized from the texture's size at this moment, so call this after the
		// camera reports its real resolution.
		camW = camTexture.width;
		camH = camTexture.height;
		
		data = new Color32[camW*camH];
		
		// Precision is first capped at the camera width, then raised to at least 100, so on a
		// camera narrower than 100 the minimum wins. For example, camW 640 with precision 320
		// gives multiplier 0.5, and camH 480 then gives prevH 240.
		if (precision > camW)
			precision = camW;
		if (precision < 100)
			precision = 100;
		precision = Even(precision);
		// prepare the multiplier
		multiplier	= (float)precision/camW;
		// calculate the new width
		prevW = precision;
		// calculate the height based on the multiplier
		prevH = Even((int)(camH*multiplier));

		Debug.Log("MVRDeviceCamera : Camera sample resolution: "+prevW+"x"+prevH);
		Debug.Log("MVRDeviceCamera : Multiplier: "+multiplier);
		// create a new pixels array for the device camera
		colorsNative = new int[prevW*prevH];
		FDInstance = new AndroidJavaObject ("com.landerex.mvr.FaceDetection");
		FDInstance.Call("Init", prevW, prevH, maxFaces);
		// set ready
		initiated = true;
	}
	// prepare camera pixels and call native face detection synchronously
	public void Test(){
		if (!initiated) {
			Debug.Log("FaceDetection: Camera not ready");
			return;
		}
		// get all camera pixels
		camTexture.GetPixels32(data);
		// prepare pixels for native call
		PreparePreview(data);
		
		if (data == null) {
			Debug.Log("MVRDeviceCamera : data = null");
			return;
		}
		// native call
		FDInstance.Call("Test", colorsNative);
	}
	// prepare camera pixels and call native face detection asynchronously
	public void TestAsync(){
		if (!initiated) {
			Debug.Log("FaceDetection: Camera not ready");
			return;
		}
		// get all camera pixels
		camTexture.GetPixels32(data);
		// prepare pixels for native call
		PreparePreview(data);
		
		if (data == null) {
			Debug.Log("MVRDeviceCamera : data = null");
			return;
		}
		// native call
		FDInstance.Call("TestAsync", colorsNative);
	}
	public int GetNumFaces(){
		return FDInstance.Call <int> ("GetNumFaces");
	}
	public Vector2 GetFacePosition(int n){
		// Native results are in sample pixels, and dividing by multiplier maps them back. For
		// example, x 100 at multiplier 0.5 becomes 200.
		float x = FDInstance.Call <float> ("GetFaceX", n) / multiplier;
		float y = FDInstance.Call <float> ("GetFaceY", n) / multiplier;
		
		return new Vector2(x,y);
	}
	public float GetEyeDistance(int n){
		return FDInstance.Call <float> ("GetEyeDistance", n) / multiplier;
	}
	public float GetConfidence(int n){
		return FDInstance.Call <float> ("GetConfidence", n);
	}
}
