using UnityEngine;

public class TextDesbloqueado_script : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Set in Awake, so the text is ready before any Start runs.
		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("¡Contenido completo desbloqueado!");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
