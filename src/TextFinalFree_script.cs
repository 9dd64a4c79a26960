/*
 * Closes the FREE zone with translated text on how to unlock the extra zone. Any key loads
 * PlayOptions, but only after a 3-second Invoke sets SiguienteEscena.
 */
using UnityEngine;

public class TextFinalFree_script : MonoBehaviour 
{

	private bool SiguienteEscena;

	void Start () {
	SiguienteEscena = false;
	Invoke("CargaSiguienteEscena",3f);
	gameObject.guiText.text = MVRTranslations.GetText("Final de la zona FREE{n}{n}"+
	                                                  "Puedes desbloquear una zona extra{n}"+
	                                                  "registrándote como usuario. Para hacerlo selecciona{n}"+
		"'Zona EXTRA gratis' en el menú principal{n}{n}"+
		"Toca para continuar.");

	}
	
	// Update is called once per frame
	void Update () {

		// Key presses before CargaSiguienteEscena runs are ignored.
		if(SiguienteEscena == true)
		{
			if (Input.anyKeyDown)
			{
				Application.LoadLevel("PlayOptions");
			}
		}
	}

	void CargaSiguienteEscena()
	{
	 SiguienteEscena = true;
	}


}
