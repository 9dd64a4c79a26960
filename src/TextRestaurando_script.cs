using UnityEngine;

public class TextRestaurando_script : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Set in Awake, so the text is ready before any Start runs.
		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("Restaurando compras in-app...");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
