/*
 * Logs billing outcomes for the premium item: completed purchases with their receipt, restores and
 * refunds.
 */
using UnityEngine;

public class BillingResultado_script : MonoBehaviour {

	public void OnBillingCompleted(MVRBillingItem item, string receipt)
	{
		Debug.Log("Item purchase completed: " + item.id);
		Debug.Log("Receipt: " + receipt);
		if (item.id == "com.melvodex.houseofterror.premium")
		{
			Debug.Log("Contenido premium desbloqueado!");
		}
	}
	
	public void OnBillingRestored(bool ok)
	{
		if (ok)
		{
			// Premium counts as recovered only when exactly one of the item is reported; zero or
			// more than one logs nothing.
			if (MVRBilling.GetItemCount("com.melvodex.houseofterror.premium") == 1)
			{
				Debug.Log("Se ha recuperado el acceso premium");
			}
		}
		else
		{
			Debug.LogError("Error restaurando las transacciones");
		}
	}
	
	public void OnBillingRefunded(MVRBillingItem item)
	{
		if (item.id == "com.melvodex.houseofterror.premium")
		{
			Debug.Log("El acceso premium ha sido reembolsado");
		}
	}
}
