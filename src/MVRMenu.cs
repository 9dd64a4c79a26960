using UnityEngine;

/// <summary>
/// Base two-button menu. It routes clicks, joystick selection and a both-buttons release to an
/// IMVRMenuListener, and sends nothing while locked.
/// </summary>
public class MVRMenu : MonoBehaviour {
	public Texture2D backgroundTexture;
	public string title;
	public Font titleFont;
	public Color titleColor = new Color(0.5f, 0.5f, 1.0f, 1.0f);
	public MVRButton leftButton;
	public MVRButton rightButton;
	
	private MVRButton.Side selectedButton;
	private bool hasSelection;
	
	private GameObject cameraNoSBS; 
	
	protected bool disableNextLeftClick = false;
	protected bool disableNextRightClick = false;
	
	private bool leftPressed = false;
	private bool rightPressed = false;
	
	private float leftPressedTime = 0.0f;
	private float rightPressedTime = 0.0f;
	
	private bool invalidateLeftClick = false;
	private bool invalidateRightClick = false;
	
	private bool bothPressed = false;
	
	protected bool locked = false;
	protected IMVRMenuListener responseListener;
	public void SetListener(IMVRMenuListener listener){
		responseListener = listener;
	}

	/// <summary>
	/// Each time the menu is shown, selection and both-press tracking reset, and right becomes the
	/// default side.
	/// </summary>
	void OnEnable(){
		bothPressed = false;
		selectedButton = MVRButton.Side.RIGHT;
		hasSelection = false;
	}

	// Use this for initialization
	protected virtual void Start () {
		// reeload key bindings from loader menu
		leftButton.SetSide(MVRButton.Side.LEFT);
		rightButton.SetSide(MVRButton.Side.RIGHT);
		// Bindings come from MVRInput, so its instance must have run Awake before this Start.
		leftButton.SetBindings(MVRInput.GetLeftButtonBindings());
		rightButton.SetBindings(MVRInput.GetRightButtonBindings());	
		// bind left button
		leftButton.AddClickDelegate(new MVRButton.onClickDelegate(_OnLeftClick));
		// bind right button
		rightButton.AddClickDelegate(new MVRButton.onClickDelegate(_OnRightClick));
		// translate texts
		MVRTranslations.SetTextInChildGUI(leftButton.gameObject, "Text");
		MVRTranslations.SetTextInChildGUI(rightButton.gameObject, "Text");
		// custom background texture
		if (backgroundTexture != null) {
			GameObject BgTexture = new GameObject ("BackgroundTexture");
			// UI layer
			BgTexture.layer = 5;
			BgTexture.transform.parent = transform;
			BgTexture.transform.localPosition = new Vector3 (0.5f, 0.5f, -1.0f);
			BgTexture.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
			BgTexture.AddComponent ("GUITexture");
			BgTexture.guiTexture.pixelInset = new Rect (0, 0, 0, 0);
			BgTexture.guiTexture.texture = backgroundTexture;
		}
		// configure title
		GUIText titleGUI = transform.Find ("Title").gameObject.GetComponent<GUIText>();
		if (!string.IsNullOrEmpty(title)){
			titleGUI.text = MVRTranslations.GetText(title);
			titleGUI.font = titleFont;
			titleGUI.color = titleColor;
			titleGUI.gameObject.SetActive(true);
		}else{
			titleGUI.gameObject.SetActive(false);
		}
	}
	// check if a button is selected
	private bool checkSelectedButton(){
		// Once the joystick has picked a side, either button activates the picked side rather than
		// the one pressed.
		if (!hasSelection)
			return false;
		if (selectedButton == MVRButton.Side.LEFT)
			OnLeftClick();
		if (selectedButton == MVRButton.Side.RIGHT)
			OnRightClick();
		return true;
	}
	// called when user press the left button on the menu
	// this funcion check if is selected by the joystick and if
	// user is pressing both buttons
	protected virtual void _OnLeftClick(){
		if (checkSelectedButton())
			return;
		// While both buttons are held, single clicks are suppressed, and the combined action fires
		// from Update instead.
		if (!bothPressed)
			OnLeftClick();
	}
	// called when user press the right button on the menu
	// this funcion check if is selected by the joystick and if
	// user is pressing both buttons
	protected virtual void _OnRightClick(){
		if (checkSelectedButton())
			return;
		if (!bothPressed)
			OnRightClick();
	}
	// left button click
	protected virtual void OnLeftClick(){
		// is locked for menu transition
		if (responseListener != null && !locked) {
			responseListener.OnMenuLeftOption();	
		}
	}
	// right button click
	protected virtual void OnRightClick(){
		// is locked for menu transition
		if (responseListener != null && !locked) {
			responseListener.OnMenuRightOption();	
		}
	}
	// both click (this function will work on Android and Joystick only)
	protected virtual void OnBothClick(){
		// is locked for menu transition
		if (responseListener != null && !locked) {
			responseListener.OnMenuBothOption();	
		}
	}
	// menu enter call
	public virtual void EnterMenu(){
		// The listener is told before activation. While locked, the menu still opens but no notice
		// is sent.
		if (responseListener != null && !locked) {
			responseListener.OnMenuEnter();	
		}
		gameObject.SetActive (true);
	}
	// menu exit call
	public virtual void ExitMenu(){
		if (responseListener != null && !locked) {
			responseListener.OnMenuExit();	
		}
		gameObject.SetActive (false);
	}
	// lock the menu, this kind of methods should go in each menu who extends from this
	public virtual void Lock(){
		locked = true;
	}
	// unlock the menu, this kind of methods should go in each menu who extends from this
	public virtual void Unlock(){
		locked = false;
	}
	// remove joystick selection
	public void RemoveSelection(){
		// Both buttons are marked selected and the joystick selection flag is cleared.
		leftButton.Select ();
		rightButton.Select ();
		hasSelection = false;
	}
	// Right button selected
	public void SelectRight(){
		selectedButton = MVRButton.Side.RIGHT;
		hasSelection = true;
		rightButton.Select ();
		leftButton.Deselect ();
	}
	// left button selected
	public void SelectLeft(){
		selectedButton = MVRButton.Side.LEFT;
		hasSelection = true;
		leftButton.Select ();
		rightButton.Deselect ();
	}
	// check joystick buttons
	private void CheckJoystick() {
		// A stick past 0.5 either way picks that side. With a joystick connected and nothing
		// picked, right is chosen. With no joystick, any selection is removed.
		if ( Input.GetJoystickNames ().Length > 0 ) {
			if (Input.GetAxis ("Horizontal") > 0.5f) {
				SelectRight ();
			} else if (Input.GetAxis ("Horizontal") < -0.5f) {
				SelectLeft ();
			} else if (!hasSelection) {
				SelectRight();
			}
		} else if (hasSelection) {
			RemoveSelection ();
		}
	}
	void Update() {
		// OnBothClick fires once, on the first frame after both buttons were held and at least one
		// has been released.
		if (leftButton.IsPressed () &&
		    rightButton.IsPressed ()) {
			bothPressed = true;
		} else {
			if (bothPressed) {
				OnBothClick();
			}
			bothPressed = false;
		}
		/* check buttons */
		CheckJoystick ();
	}
}
