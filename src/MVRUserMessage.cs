using UnityEngine;

public class MVRUserMessage : MonoBehaviour
{
	// seconds a message stays on screen when shown with time -1
	private const float defaultTime = 3f;
	
	// time > 0 hides the message after that many seconds, 0 keeps it until Hide or the next message,
	// -1 hides it after the default time
	public void ShowInfo(string text, float time, bool flag)
	{
		Show(text, Color.white, time);
	}
	
	public void ShowError(string text, float time, bool flag)
	{
		Show(text, Color.red, time);
	}
	
	public void Hide()
	{
		CancelInvoke("HideMessage");
		HideMessage();
	}
	
	private void Show(string text, Color color, float time)
	{
		// a newer message cancels the pending hide of an older one
		CancelInvoke("HideMessage");
		GUIText gui = gameObject.guiText;
		gui.text = text;
		gui.color = color;
		gui.enabled = true;
		if (time < 0) time = defaultTime;
		if (time > 0) Invoke("HideMessage", time);
	}
	
	private void HideMessage()
	{
		gameObject.guiText.enabled = false;
	}
}
