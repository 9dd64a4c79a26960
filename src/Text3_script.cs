/*
 * At start, fills the GUIText with the translated line that the key must be found.
 */
using UnityEngine;

public class Text3_script : MonoBehaviour
{
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("Tengo que encontrar la llave...");
	}
	
}
