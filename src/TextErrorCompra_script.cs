/*
 * Shows the translated purchase-error message on this TextMesh and returns to scene index 1 after
 * 5 seconds.
 */
using UnityEngine;

public class TextErrorCompra_script : MonoBehaviour {

	// Use this for initialization
	void Start () {

		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("Error en la compra.");
		Invoke ("SaltaEscena", 5f);
	}
	
	void SaltaEscena () {
		Application.LoadLevel(1);
	}
}
