using UnityEngine;

public class MVRUserTouchMessage : MonoBehaviour
{
	public delegate void onTouchDelegate();
	
	private onTouchDelegate touchDelegate;
	
	// show the message until the user clicks one of the headset buttons, then call d
	public void Show(onTouchDelegate d)
	{
		touchDelegate = d;
		gameObject.SetActive(true);
		MVRInput.leftButton.onClick -= OnTouch;
		MVRInput.rightButton.onClick -= OnTouch;
		MVRInput.leftButton.onClick += OnTouch;
		MVRInput.rightButton.onClick += OnTouch;
	}
	
	private void OnTouch()
	{
		MVRInput.leftButton.onClick -= OnTouch;
		MVRInput.rightButton.onClick -= OnTouch;
		gameObject.SetActive(false);
		onTouchDelegate d = touchDelegate;
		touchDelegate = null;
		if (d != null)
			d();
	}
}
