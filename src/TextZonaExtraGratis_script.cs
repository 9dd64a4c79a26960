/*
 * This button for the free EXTRA zone hides itself whenever the user is already registered. A
 * click hides Menu, shows a connecting message and asks MVRRegister to refresh the registration
 * state, with this object as the listener. Both callbacks restore Menu. A successful refresh
 * either announces the unlocked zone and hides the button, or opens registration, and a failed
 * refresh opens registration as well.
 */
using UnityEngine;

public class TextZonaExtraGratis_script : MonoBehaviour, IMVRRegisterUpdateListener {

    public GameObject Menu;
	
	public MVRUserMessage message;

    private string textoConectando;
    private string textoZonaExtra;

	// Use this for initialization
	void Start () 
	{
		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("Zona extra GRATIS");

        // These texts are translated once here and reused by the click handler and the callbacks.
        textoConectando = MVRTranslations.GetText("Conectando...");

        textoZonaExtra = MVRTranslations.GetText("¡Zona EXTRA desbloqueada!");
	}

    void OnEnable()
    {
        if (MVRRegister.UserIsRegistered())
        {
            gameObject.SetActive(false);
        }
    }

    void OnMouseDown() {
        Menu.SetActive(false);
        message.ShowInfo(textoConectando, 0f, false);
        MVRRegister.UpdateRegisterState(this);
    }

    public void OnRegisterStateUpdated() {
        Menu.SetActive(true);
        if (MVRRegister.UserIsRegistered()) {
            gameObject.SetActive(false);
            message.ShowInfo(textoZonaExtra, -1, false);
        }
        else {
            message.Hide();
            MVRRegister.ShowRegister();
        }
    }

    public void OnRegisterStateFailed() {
        Menu.SetActive(true);
        message.Hide();
        MVRRegister.ShowRegister();
    }
}
