/*
 * Keeps one persistent input object whose two assigned buttons are copied into static fields and
 * given their side and key bindings in Awake. A second copy destroys its own game object, so the
 * static Enable, Disable and binding getters act on the first instance, and they need Awake to
 * have run. The mouse helpers split the screen at its horizontal midpoint: a left-button click or
 * release left of center counts as the left button, and one at or right of center counts as the
 * right.
 */
using UnityEngine;

public class MVRInput : MonoBehaviour {
	// MVR input buttons
	public KeyCode[] leftButtonBindings = {
		// joy1
		KeyCode.Joystick1Button0,
		KeyCode.Joystick1Button2,
		KeyCode.Joystick1Button4,
		KeyCode.Joystick1Button6,
		// Gamepad
		KeyCode.Joystick1Button8,
		KeyCode.Joystick1Button10,
		KeyCode.Joystick1Button12,
		KeyCode.Joystick1Button14,
		// 2popvr
		KeyCode.Joystick1Button16,
		KeyCode.Joystick1Button18,
	}
	;
	public KeyCode[] rightButtonBindings = {
		// Joy 1
		KeyCode.Joystick1Button1,
		KeyCode.Joystick1Button3,
		KeyCode.Joystick1Button5,
		KeyCode.Joystick1Button7,
		// gamepad
		KeyCode.Joystick1Button9,
		KeyCode.Joystick1Button11,
		KeyCode.Joystick1Button13,
		KeyCode.Joystick1Button15,
		// 2popvr
		KeyCode.Joystick1Button17,
		KeyCode.Joystick1Button19
	};	

	public MVRButton _leftButton;
	public MVRButton _rightButton;
	
	public static MVRButton leftButton;
	public static MVRButton rightButton;
	
	private bool isEnabled = true;
	
	private static MVRInput _instance;

	void Awake(){
		// A later copy destroys itself before touching the statics, which keeps the first
		// instance's buttons.
		if (_instance != null) {
			Destroy(gameObject);
			return;
		}
		_instance = this;
		DontDestroyOnLoad(transform.root.gameObject);
		leftButton = _leftButton;
		rightButton = _rightButton;
		leftButton.SetSide(MVRButton.Side.LEFT);
		rightButton.SetSide(MVRButton.Side.RIGHT);
		leftButton.SetBindings(leftButtonBindings);
		rightButton.SetBindings(rightButtonBindings);
	}
	public static void Enable(){
		// The isEnabled check makes repeated Enable or Disable calls do nothing.
		if (_instance.isEnabled == false) {
			leftButton.gameObject.SetActive (true);
			rightButton.gameObject.SetActive (true);
			_instance.isEnabled = true;
		}
	}
	public static void Disable(){
		if (_instance.isEnabled == true) {
			leftButton.gameObject.SetActive (false);
			rightButton.gameObject.SetActive (false);	
			_instance.isEnabled = false;
		}
	}

	// public functions to get button bindings
	public static KeyCode[] GetLeftButtonBindings(){
		Debug.Log(_instance.leftButtonBindings);
		return _instance.leftButtonBindings;
	}
	public static KeyCode[] GetRightButtonBindings(){
		return _instance.rightButtonBindings;
	}

	// mouse left button click and average-X mouse position
	public static bool LeftButtonPressed(){
		if (Input.GetMouseButtonDown (0)) {
			// Example: on a 1280-pixel-wide screen, x = 639 gives 0.499, which is left, and x =
			// 640 gives 0.5, which is right.
			if ((Input.mousePosition.x/Screen.width) < 0.5f){
				return true;
			}
		}
		return false;
	}
	// mouse left button click and average-X mouse position released
	public static bool LeftButtonReleased(){
		if (Input.GetMouseButtonUp (0)) {
			if ((Input.mousePosition.x/Screen.width) < 0.5f){
				return true;
			}
		}
		return false;
	}	
	// mouse left button click and average-X mouse position
	public static bool RightButtonPressed(){
		if (Input.GetMouseButtonDown (0)) {
			if ((Input.mousePosition.x/Screen.width) >= 0.5f){
				return true;
			}
		}
		return false;
	}
	// mouse left button click and average-X mouse position released
	public static bool RightButtonReleased(){
		if (Input.GetMouseButtonUp (0)) {
			if ((Input.mousePosition.x/Screen.width) >= 0.5f){
				return true;
			}
		}
		return false;
	}	
}
