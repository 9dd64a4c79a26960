/*
 * Logs where a face appears on screen. Start registers a camera-ready callback, and that callback
 * creates face detection on the camera texture. Each frame after that, Update runs detection and
 * logs either the screen position of the first face or a note that the detection was unclear.
 */
using UnityEngine;

public class DemoAR : MonoBehaviour
{
	public MVRDeviceCamera deviceCamera;
	
	private MVRFaceDetection faceDetection;
	
	private void Start() {
		deviceCamera.SetOnReadyDelegate(OnCameraReady);
	}
	
	private void OnCameraReady()
	{
		Debug.Log("OnCameraReady");
		
		WebCamTexture cameraTex = deviceCamera.GetCameraTexture();
		
		faceDetection = new MVRFaceDetection();
		faceDetection.Init(cameraTex, 1, 200);		
	}
	
	private void Update() {
		// faceDetection stays null until OnCameraReady has run, so this guard keeps Update idle
		// while the camera is still starting.
		if (faceDetection == null) return;

		faceDetection.TestAsync();
		
		if (faceDetection.GetNumFaces() > 0)
		{
			
			// Only face 0 is checked, and a result with confidence of 0.3 or less is logged as
			// unclear instead of being positioned.
			if (faceDetection.GetConfidence(0) > 0.3f)
			{
				Vector3 facePosition = faceDetection.GetFacePosition(0);
				facePosition = deviceCamera.CameraToScreenPoint(facePosition);
				
				Debug.Log("Rostro detectado en la posición: " + facePosition);					
			}
			else
			{
				Debug.Log("Detección confusa");						
			}
		}
	}
}
