/*
 * Closes the EXTRA zone by showing a translated ending and an invitation to buy the full game.
 * Once a 3-second Invoke sets SiguienteEscena, any key loads PlayOptions.
 */
using UnityEngine;

public class TextFinalExtra_script : MonoBehaviour 
{

	private bool SiguienteEscena;

	void Start () {
		SiguienteEscena = false;
		Invoke("CargaSiguienteEscena",3f);

		gameObject.guiText.text = MVRTranslations.GetText
		("Final de la zona EXTRA{n}{n}"+
		 "Para desbloquear todo el contenido{n} "+
		 "del juego pulsa sobre el botón {n}"+
			"COMPRAR en el menú principal:{n}{n}"+

			"Sigue el rastro de Valerie por el colegio, {n}"+
			"adéntrate en el hospital abandonado y descubre {n}"+
			"los secretos que guardan las tumbas del cementerio.{n}{n}"+

			"¿Serás capaz de descubrir el misterio tras la maldición?{n}{n}"+

			"-- Pulsa cualquier botón para continuar.");

	}
	
	// Update is called once per frame
	void Update () {
	
		// Until CargaSiguienteEscena runs, key presses are ignored, so nothing pressed during the
		// first 3 seconds leaves the screen.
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
