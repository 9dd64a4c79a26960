using UnityEngine;

/// <summary>
/// This component provides a way to trigger restoration of billing transactions.
/// </summary>

public class Restore_script : MonoBehaviour, IMVRAppReceiptListener {
	
	//Menu que desactivará si ha comprado el juego
	public GameObject Menu;
	
	string textoComprobando;
	string textoResaurando;
	string textoDesbloqueado;
	
	public MVRUserMessage message;

	void Awake() {
		// Texts are translated once in Awake, so a change of language afterwards is not reflected.
		textoComprobando = MVRTranslations.GetText("Comprobando versión de pago...");
		textoResaurando = MVRTranslations.GetText("Restaurando compras in-app...");
		textoDesbloqueado = MVRTranslations.GetText("¡Juego completo desbloqueado!");
		//Si no es la primera vez no aparece el botón de comprar
		if(PlayerPrefs.GetFloat("Avanzar") >= 3){
			gameObject.SetActive(false);
		}
	}
	
	public void OnMouseDown () {
		// The menu is hidden while the check runs and is shown again only when a paid receipt is
		// confirmed.
		Menu.SetActive(false);
		
		if (MVRAppReceipt.CanValidate()) {
			Debug.Log("Comprobando versión de pago...");
			// A duration of 0 here is used for messages that stay up while waiting.
			message.ShowInfo(textoComprobando, 0f, false);
			MVRAppReceipt.RequestValidation(this);
			
		} else {
			Debug.Log("Comprobando compras in-app...");
			message.ShowInfo(textoResaurando, 0f, false);
			MVRBilling.RestoreAll();
		}
	}
	
	public void OnAppReceiptChecked (bool ok) {
		
		if (ok) {
			Debug.Log("Recibo validado");
			
			if (MVRAppReceipt.CheckPaidVersion()) {
				Debug.Log("El usuario compró la versión de pago");
				// A duration of -1 marks the success message, unlike the 0 used for waiting
				// messages.
				message.ShowInfo(textoDesbloqueado, -1f, false);
				Menu.SetActive(true);
			} 
			else {
				Debug.Log("No se compró la versión de pago. Restaurando compras in-app");
				message.ShowInfo(textoResaurando, 0f, false);
				// A valid receipt without the paid version, or a receipt that cannot be validated,
				// both fall back to restoring purchases.
				MVRBilling.RestoreAll();
			}
		}
		else{
			Debug.Log("El recibo no puede validarse");
			MVRBilling.RestoreAll();
		}
	}
}
