/*
 * Shows the translated purchase-cancelled message on this TextMesh, then loads scene index 1 after
 * 5 seconds.
 */
using UnityEngine;

public class TextCompraCancelada_script : MonoBehaviour {

	// Use this for initialization
	void Start () {

		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("Compra cancelada por el usuario.");
		Invoke ("SaltaEscena", 5f);
	}
	
	void SaltaEscena () {
		Application.LoadLevel(1);
	}
}
