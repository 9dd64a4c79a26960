using UnityEngine;

public class TextErrorEnLaCompra_script : MonoBehaviour {

	// Use this for initialization
	void Start () {

		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("Error en la compra.");
		// The message clears after three seconds, but the object stays active.
		Invoke("Quita",3f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Quita()
	{
	// Blanks the text by looking up an empty key.
	gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("");
	}
}
