/*
 * At start, fills the GUIText with the translated message that the service could not be reached
 * and the Internet connection should be checked.
 */
using UnityEngine;

public class TextError_script : MonoBehaviour
{
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("Error al conectar con el servicio.{n}Comprueba la conexión a Internet.");
	}
	
}
