using UnityEngine;

public class TextNewGame_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// The key must stay exactly as written for translation lookup.
	gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("JUEGO NUEVO");
	}
	
}
