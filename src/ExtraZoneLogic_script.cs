using UnityEngine;

/// <summary>
/// End-zone gate. Premium from any source removes the trigger; everyone else is sent to the
/// FinalZonaExtra scene.
/// </summary>
public class ExtraZoneLogic_script : MonoBehaviour {//TIGGERAS ZONAFINAL

	void OnTriggerEnter(Collider other)//sistema para saber si el jugador tiene o no la version premium
	{
		// Premium is granted by a store purchase, a premium registration or a paid-version
		// receipt.
		if(MVRBilling.IsPremium()|| MVRRegister.UserIsPremium() || MVRAppReceipt.IsPaidVersion())
		{
			//the user is premium 
			gameObject.SetActive(false);
		}
		else
		{
			Application.LoadLevel("FinalZonaExtra");
			//LOAD USERS WITHOUT THE PREMIUM VERSION
		}
	}
	void Awake()
	{
		gameObject.SetActive(true);
	}
}
