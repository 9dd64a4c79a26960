using UnityEngine;

public class TextJuegoCompleto_script : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Clears the text after three seconds; any key press still loads build index 1.
		Invoke("Quita",3f);
		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("¡Juego completo desbloqueado!{n}Toca para continuar.");

		Debug.Log ("asdf111");
	}
	
	// Update is called once per frame
	void Update () {

        // No delay guard here, so a press on the first frame leaves at once.
        if (Input.anyKeyDown)
        {
         Application.LoadLevel(1);
        }


	}

	void Quita ()
	{
	
	gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("");
	
}



}
