/*
 * Registers itself with MVRRegisterController as the premium listener in Awake, then logs whether
 * premium content was unlocked.
 */
using UnityEngine;

public class MVRPremiumController : MonoBehaviour, IMVRPremiumListener
{
	void Awake()
	{
		MVRRegisterController.SetPremiumListener(this);
	}
	
	public void OnPremiumResponse(bool premium)
	{
		
		if (premium)
		{
			Debug.Log("Contenido premium desbloqueado!");
		} 
		else
		{
			Debug.Log("Sin acceso a contenido premium");
		}
	}
}
