using UnityEngine;

public class TextComprobando_script : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Set in Awake, so the text is ready before any Start runs.
		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("Comprobando versión de pago...");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
