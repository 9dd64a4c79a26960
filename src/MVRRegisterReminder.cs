using UnityEngine;

public class MVRRegisterReminder : MVRMenu
{
	public delegate void onCancelDelegate();
	
	private onCancelDelegate cancelDelegate;
	
	public void SetOnCancelDelegate(onCancelDelegate d)
	{
		cancelDelegate = d;
	}
	
	// left option: not now
	protected override void OnLeftClick()
	{
		ExitMenu();
		if (cancelDelegate != null)
			cancelDelegate();
	}
	
	// right option: go to the register menu
	protected override void OnRightClick()
	{
		ExitMenu();
		MVRRegister.ShowRegister();
	}
}
