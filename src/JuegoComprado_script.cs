/*
 * Hides this object each time it is enabled if any one of three premium checks passes.
 */
using UnityEngine;

public class JuegoComprado_script : MonoBehaviour {

	
	void OnEnable() {
		
		if ( MVRBilling.IsPremium() || MVRRegister.UserIsPremium() || MVRAppReceipt.IsPaidVersion() )
		{
			gameObject.SetActive( false );
		}
	}
	
	void Awake()
	{	
		gameObject.SetActive( true );	
	}
}
