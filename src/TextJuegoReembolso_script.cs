/*
 * Shows the translated refund message on this TextMesh and loads scene index 1 after 5 seconds. No
 * input is read, so the screen changes only on the timer.
 */
using UnityEngine;

public class TextJuegoReembolso_script : MonoBehaviour {

	// Use this for initialization
	void Start () {

		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("El juego ha sido reemblosado.{n}Toca para continuar.");
		Invoke ("SaltaEscena", 5f);
	}

	void SaltaEscena () {
		Application.LoadLevel(1);
	}
}
