/*
 * Records a custom "started" tracking event when the scene starts, and draws a button at the
 * bottom left, one twelfth of the screen width tall, that loads scene index 1.
 */
using UnityEngine;

public class DemoAppTracking : MonoBehaviour
{
	private void Start()
	{
		MVRAppTracking.Track(MVRAppEvent.CUSTOM, "started");
	}
	
	void OnGUI() {
		if (GUI.Button(new Rect(0, 
			Screen.height - Screen.width/12f, 
			Screen.width/2f, 
			Screen.width/12f), "Next scene"))
		{
			Application.LoadLevel(1);
		}		
	}
}
