/*
 * At start, fills the GUIText with the translated thought that only one lamp lights up, perhaps
 * showing the way.
 */
using UnityEngine;

public class Text13_script : MonoBehaviour 
{
	
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("¿Porque solo una lampara se enciende?{n}Quiza me esta mostrando el camino.");
		
	}
}
