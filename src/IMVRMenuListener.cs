/// <summary>
/// Hears a kit menu's options, both buttons at once, and entering or leaving the menu.
/// </summary>
public interface IMVRMenuListener
{
	void OnMenuLeftOption();
	void OnMenuRightOption();
	void OnMenuBothOption();
	void OnMenuEnter();
	void OnMenuExit();
}
