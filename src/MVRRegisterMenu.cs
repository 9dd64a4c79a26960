using System.Collections;
using UnityEngine;

public class MVRRegisterMenu : MVRMenu
{
	// left option: leave the menu
	protected override void OnLeftClick()
	{
		ExitMenu();
	}
	
	// right option: ask for the user e-mail with the on-screen keyboard
	protected override void OnRightClick()
	{
		TouchScreenKeyboard keyboard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.EmailAddress);
		StartCoroutine(waitForEmail(keyboard));
	}
	
	// polled in a coroutine so MVRMenu's own Update keeps running
	private IEnumerator waitForEmail(TouchScreenKeyboard keyboard)
	{
		while (!keyboard.done && keyboard.active)
			yield return null;
		if (keyboard.done && MVRRegister.Register(keyboard.text))
			ExitMenu();
	}
}
