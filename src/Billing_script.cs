/*
 * Drives the premium purchase flow from a clickable object and reacts to each billing callback.
 * Awake registers this object as the billing listener and looks up the translated messages once. A
 * click hides Menu, shows a progress message and starts the premium purchase. Whichever callback
 * arrives then re-enables Menu and shows a result message. A completed purchase, or a restore that
 * finds premium, also hides OpcionesVersionFree.
 */
using UnityEngine;

public class Billing_script : MonoBehaviour, IMVRBillingListener {

	public GameObject Menu;
	public GameObject OpcionesVersionFree;
	public MVRUserMessage message;

  	private string procesandoCompra;
 	private string juegoCompleto;
 	private string compraCancelada;
 	private string errorCompra;
  	private string errorRestaurar;
    private string aprobacionAdulto;
    private string juegoReembolso;
 	private string comprobarVersionPago;
 	private string restaurarCompras;

	/// <summary>
	/// Runs before any click can reach OnMouseDown, so the listener is registered and the strings
	/// are filled before the purchase flow can start.
	/// </summary>
	void Awake()
	{
		MVRBilling.SetBillingListener (this);
		
		procesandoCompra = MVRTranslations.GetText ("Procesando...");
		juegoCompleto = MVRTranslations.GetText ("¡Juego completo desbloqueado!");
		compraCancelada = MVRTranslations.GetText ("Compra cancelada por el usuario.");
		errorCompra = MVRTranslations.GetText ("Error en la compra.");
		errorRestaurar = MVRTranslations.GetText ("No se pudo restaurar la compra.");
		aprobacionAdulto = MVRTranslations.GetText ("La compra necesita ser aprobada por un adulto.");
		juegoReembolso = MVRTranslations.GetText ("El juego ha sido reemblosado.");
		comprobarVersionPago = MVRTranslations.GetText ("Comprobando versión de pago...");
		restaurarCompras = MVRTranslations.GetText ("Restaurando compras in-app...");
	}

	void OnMouseDown()
	{
		// Menu stays hidden until one of the listener callbacks below turns it back on.
		Menu.SetActive(false);
		message.ShowInfo (procesandoCompra, 0, false);
		MVRBilling.PurchasePremium ();
	}

	public void OnBillingReady(MVRBillingState state) {
		Debug.Log("Billing ready. State: " + state);
	}
	
	/// <summary>
	/// A successful restore that finds no premium shows the same error message as a failed restore.
	/// </summary>
	public void OnBillingRestored(bool ok) {
		Menu.SetActive(true);
		if (ok)
		{
			Debug.Log("Compras restauradas");
			if (MVRBilling.IsPremium ())
			{
				Debug.Log ("CON premium");
				OpcionesVersionFree.SetActive(false);
				message.ShowInfo (juegoCompleto, -1, false);
			}
			else
			{
				Debug.Log ("SIN premium");
				message.ShowError (errorRestaurar, -1, false);
			}
		}
		else
		{
			Debug.Log ("Error restaurando compras");
			message.ShowError (errorRestaurar, -1, false);
		}
	}
	
	public void OnBillingCanceled(MVRBillingItem item) {
		Menu.SetActive(true);
		message.ShowError (compraCancelada, -1, false);
	}
	
	public void OnBillingFailed(MVRBillingItem item) {
		Menu.SetActive(true);
		message.ShowError (errorCompra, -1, false);
	}
	
	public void OnBillingCompleted(MVRBillingItem item, string receipt) {
		//Switch to premium restrictions
		OpcionesVersionFree.SetActive(false);
		Menu.SetActive(true);
		message.ShowInfo (juegoCompleto, -1, false);
	}

	public void OnBillingDeferred(MVRBillingItem item)
    {
        Menu.SetActive(true);
		message.ShowError (aprobacionAdulto, 0, false);
    }

    public void OnBillingRefunded(MVRBillingItem item)
    {
		Menu.SetActive(true);
		message.ShowError (juegoReembolso, 0, false);
    }
}
