using UnityEngine;

public class MVRRegisterController : MonoBehaviour, IMVRRegisterListener
{
	public MVRRegisterReminder registerReminder;
	public MVRUserTouchMessage registerError;
	
	private static IMVRPremiumListener premiumListener;
	
	// set the listener who hears if the user has premium access
	public static void SetPremiumListener(IMVRPremiumListener listener)
	{
		premiumListener = listener;
	}
	
	void Awake()
	{
		// MVRRegister (on the parent object) is already awake here
		MVRRegister.SetRegisterListener(this);
	}
	
	public void OnChecking()
	{
		Debug.Log("Checking register state");
	}
	
	public void OnResponse(MVRRegisterResponse response)
	{
		Debug.Log("Register response: " + response);
		notifyPremium(response == MVRRegisterResponse.ACTIVE);
	}
	
	public void OnUserRequired()
	{
		notifyPremium(false);
	}
	
	public void OnFinished()
	{
	}
	
	public void OnRequestFailed()
	{
		registerError.Show(null);
	}
	
	private static void notifyPremium(bool premium)
	{
		if (premiumListener != null)
			premiumListener.OnPremiumResponse(premium);
	}
}
