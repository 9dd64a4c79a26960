/*
 * Exercises the kit's input, camera, AR, billing demo, translation and message parts one behaviour
 * at a time on a freshly reset engine. Input comes from EngineHost's key, touch and mouse
 * settings, and Press holds a key for one frame and releases it on the next. Private state that no
 * public member shows is read through Field by reflection.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class KitTests : EngineTest
{
	/// <summary>
	/// Listener that writes L, R or B into calls for each menu option it hears, so a test can
	/// compare the whole sequence as one string.
	/// </summary>
	class Heard : IMVRMenuListener
	{
		public string calls = "";
		public void OnMenuLeftOption() { calls += "L"; }
		public void OnMenuRightOption() { calls += "R"; }
		public void OnMenuBothOption() { calls += "B"; }
		public void OnMenuEnter() { }
		public void OnMenuExit() { }
	}

	// What a script keeps private and the stand-in cannot show (an info text made at run time, a GUI label's count).
	static object Field(object o, string name)
	{
		// Finds only non-public instance fields; for a name that isn't there GetField returns null
		// and GetValue then throws a NullReferenceException.
		return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	// The headset and a menu on its two buttons, heard by the listener.
	static MVRMenu Menu(Heard heard)
	{
		Headset();
		MVRMenu menu = Build<MVRMenu>("Menu", m => {
			// The menu listens to the buttons MVRInput exposes once Headset has built it, so
			// joystick presses reach the menu.
			m.leftButton = MVRInput.leftButton;
			m.rightButton = MVRInput.rightButton;
			Build<GUIText>("Title", null, m.transform);
		});
		menu.SetListener(heard);
		return menu;
	}

	// DemoAR on the device camera showing a 200 x 150 black frame with a 60 x 60 patch of the colour.
	static bool FaceSeen(Color32 patch)
	{
		// The engine is reset here because one test calls FaceSeen twice and each frame must be
		// judged on its own.
		EngineHost.Reset();
		Color32[] px = new Color32[200 * 150];
		for (int i = 0; i < px.Length; i++)
			px[i] = i % 200 >= 70 && i % 200 < 130 && i / 200 >= 45 && i / 200 < 105 ? patch : new Color32(0, 0, 0, 255);
		MVRDeviceCamera cam = Build<MVRDeviceCamera>("DeviceCamera", c => c.gameObject.AddComponent<GUITexture>());
		Build<DemoAR>("DemoAR", d => d.deviceCamera = cam);
		EngineHost.SetCameraFrame(px, 200, 150);
		EngineHost.Frames(30);
		return Logged("Rostro detectado en la posición: ");
	}

	static void HoldBoth(bool held)
	{
		EngineHost.SetKey(KeyCode.Joystick1Button0, held);
		EngineHost.SetKey(KeyCode.Joystick1Button1, held);
		EngineHost.Frame();
	}

	[Fact]
	public void EvenJoystickButtonsClickTheLeftButtonAndOddTheRight()
	{
		string clicks = "";
		Headset();
		MVRInput.leftButton.AddClickDelegate(() => clicks += "L");
		MVRInput.rightButton.AddClickDelegate(() => clicks += "R");
		MVRButton.onPressedDelegate removed = () => clicks += "P";
		MVRInput.leftButton.AddPressedDelegate(removed);
		MVRInput.leftButton.RemovePressedDelegate(removed);
		// Button7 is odd and Button4 even, so the expected RL also shows that the removed pressed
		// delegate added no P.
		Press(KeyCode.Joystick1Button7);
		Press(KeyCode.Joystick1Button4);
		Assert.Equal("RL", clicks);
	}

	[Fact]
	public void WidthModeSizesATallTextureToItsShapeOnTheScreen()
	{
		MVRGUIAspectRatio aspect = Build<MVRGUIAspectRatio>("Logo", a => {
			a.autoSize = MVRGUIAspectRatio.Dimension.Width;
			a.gameObject.AddComponent<GUITexture>().texture = new Texture2D(100, 500);
			a.transform.localScale = new Vector3(1, 0.5f, 1);
		});
		EngineHost.Frame();
		// The texture's own ratio gives 0.5 × 100 / 500 = 0.1, and the expected width is 0.5625
		// times that, while the height scale stays 0.5.
		Assert.Equal(0.05625f, aspect.transform.localScale.x, 5);
		Assert.Equal(0.5f, aspect.transform.localScale.y);
	}

	[Fact]
	public void CameraWithoutKeyOnlyLogsAndWithKeyShowsTheTrackerError()
	{
		// Set to 0 first so the later check shows that a camera without a key leaves the sleep
		// timeout as it was.
		Screen.sleepTimeout = 0;
		MVRCamera cam = Build<MVRCamera>("Camera");
		EngineHost.Frames(40);
		Assert.Equal(new[] { "LogError: You must enter your app license key in the MVRCamera instance" }, Debug.lines);
		Assert.Null(Field(cam, "infoText"));
		Assert.Equal(0, Screen.sleepTimeout);
		cam = Build<MVRCamera>("Camera", c => c.appLicenseKey = "KEY");
		EngineHost.Frames(40);
		GUIText info = ((GameObject)Field(cam, "infoText")).guiText;
		Assert.True(info.enabled);
		Assert.Equal("E1: No Internet connection", info.text);
		// With tracking off at start, the info text exists but stays hidden until Enable is
		// called.
		cam = Build<MVRCamera>("Camera", c => { c.appLicenseKey = "KEY"; c.enableTrackingAtStart = false; });
		EngineHost.Frames(40);
		info = ((GameObject)Field(cam, "infoText")).guiText;
		Assert.False(info.enabled);
		cam.Enable();
		Assert.True(info.enabled);
	}

	[Fact]
	public void DemoARLogsAFaceForABrightPatchAndNoneForADarkFrame()
	{
		Assert.True(FaceSeen(new Color32(255, 255, 255, 255)));
		Assert.False(FaceSeen(new Color32(0, 0, 0, 255)));
	}

	[Fact]
	public void DemoBillingBuyButtonBuysTheTestItemAndCountsIt()
	{
		Build<MVRBilling>("MVRBilling", b => {
			b.consumableItems = new[] { "com.test.item1" };
			b.nonConsumableItems = b.subscriptions = new string[0];
			b.gameObject.AddComponent<MVRBillingDevel>().nextPurchaseState = MVRBillingPurchaseState.COMPLETED;
		});
		DemoBilling demo = Build<DemoBilling>("DemoBilling");
		// The mouse is held down at one point for 70 frames, and the count must still be 1, so the
		// whole hold buys only once.
		EngineHost.mousePosition = new Vector3(100, 50, 0);
		EngineHost.SetMouseButton(true);
		EngineHost.Frames(70);
		Assert.Equal(1, Field(demo, "testItem1"));
	}

	[Fact]
	public void TextsFollowTheLanguageAndMessagesHideByTheirTime()
	{
		string key = "Tengo que encontrar la llave...{n}No puede estar lejos.";
		Assert.Equal("Tengo que encontrar la llave...\nNo puede estar lejos.", MVRTranslations.GetText(key));
		EngineHost.language = SystemLanguage.English;
		Assert.Equal("I have to find the key...\nIt can't be far.", MVRTranslations.GetText(key));
		Assert.Equal("Sin clave", MVRTranslations.GetText("Sin clave"));
		GUIText label = Build<GUIText>("Text", t => t.text = "VOLVER", new GameObject("Button").transform);
		MVRTranslations.SetTextInChildGUI(label.transform.parent.gameObject, "Text");
		Assert.Equal("BACK", label.text);

		MVRUserMessage msg = Build<MVRUserMessage>("Message", m => m.gameObject.AddComponent<GUIText>());
		GUIText gui = msg.guiText;
		System.Func<int, bool> shownAfter = n => { EngineHost.Frames(n); return gui.enabled; };
		// As the asserts show: a duration of -1 keeps the red error shown past 170 frames and gone
		// by 190. A duration of 1 keeps an info shown past 50 and gone by 70, and 0 keeps it shown
		// until Hide.
		msg.ShowError("a", -1, false);
		Assert.Equal(Color.red, gui.color);
		Assert.True(shownAfter(170));
		Assert.False(shownAfter(20));
		msg.ShowInfo("b", 1, false);
		Assert.True(shownAfter(50));
		Assert.False(shownAfter(20));
		msg.ShowInfo("c", 0, false);
		Assert.True(shownAfter(600));
		msg.Hide();
		Assert.False(gui.enabled);
	}

	[Fact]
	public void SbsTouchOnTheLeftHalfPressesOnlyTheLeftButton()
	{
		Headset();
		Build<MVRCamera>("Camera", c => { c.noSBSEye = new GameObject("Eye"); c.noSBSEye.SetActive(false); });
		// The test takes x = 100 as the left half of the side-by-side view, and with noSBSEye
		// inactive the touch must press only the left button.
		EngineHost.SetTouches(new Touch(0, new Vector2(100, 300), TouchPhase.Began));
		EngineHost.Frame();
		Assert.True(MVRInput.leftButton.IsPressed());
		Assert.False(MVRInput.rightButton.IsPressed());
	}

	[Fact]
	public void CancelNextClickSkipsOneClickOnly()
	{
		int clicks = 0;
		MVRButton left = Headset()._leftButton;
		left.AddClickDelegate(() => clicks++);
		left.cancelNextClick = true;
		Press(KeyCode.Joystick1Button0);
		Assert.Equal(0, clicks);
		Press(KeyCode.Joystick1Button0);
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void MenuHearsAClickAndBothButtonsAsOneAndNothingWhenLocked()
	{
		Heard heard = new Heard();
		MVRMenu menu = Menu(heard);
		Press(KeyCode.Joystick1Button1);
		// Holding both buttons for a frame and then releasing them is heard as a single B, not as
		// an L and an R.
		HoldBoth(true);
		HoldBoth(false);
		Assert.Equal("RB", heard.calls);
		// After Lock, a left click and a both-button hold add nothing, so calls stays RB.
		menu.Lock();
		Press(KeyCode.Joystick1Button0);
		HoldBoth(true);
		HoldBoth(false);
		Assert.Equal("RB", heard.calls);
	}

	[Fact]
	public void FaceDetectionSeesPureGreenAsGreenNotRed()
	{
		Assert.True(FaceSeen(new Color32(0, 255, 0, 255)));
		Assert.False(FaceSeen(new Color32(255, 0, 0, 255)));
	}
}
