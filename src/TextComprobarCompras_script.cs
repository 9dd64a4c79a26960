using UnityEngine;

public class TextComprobarCompras_script : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Set in Awake, so the status text appears on the first frame.
		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("Comprobando compras in-app...");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
