/*
 * Gates the free zone: when a premium or registered user enters the trigger, the object
 * deactivates. For anyone else it starts one register-state refresh, whose result either
 * reactivates the object or loads FinalZonaFree.
 */
using UnityEngine;

public class FreeZoneLogic_script : MonoBehaviour, IMVRRegisterUpdateListener {//TRIGGERAS ZOSNAFRIA

	private bool updatingRegister;
	
	void OnTriggerEnter(Collider other)
	{
		if (MVRBilling.IsPremium() || MVRRegister.UserIsPremium() || MVRAppReceipt.IsPaidVersion()) 
		{
			//the user is premium 
			gameObject.SetActive(false);
		} 
		else if (MVRRegister.UserIsRegistered()) 
		{
			gameObject.SetActive(false);
		}
		else
		{
			// updatingRegister stops repeated entries from issuing a second refresh while one is
			// pending; both callbacks clear it.
			if (!updatingRegister)
			{
				MVRRegister.UpdateRegisterState(this);
				updatingRegister = true;
			}
		}
	}
	
	//IMVRRegisterUpdateListener
	public void OnRegisterStateUpdated()
	{
		updatingRegister = false;
		if (MVRRegister.UserIsRegistered())
		{
			gameObject.SetActive(true);
		}
		else
		{
			Application.LoadLevel("FinalZonaFree");
		}
	}
	
	public void OnRegisterStateFailed()
	{
		updatingRegister = false;
		Application.LoadLevel("FinalZonaFree");
	}
	
	void Awake()
	{
		gameObject.SetActive(true);
	}
}
