/*
 * At start, fills the GUIText with the translated hint that water from the downstairs WC can put
 * out the fire.
 */
using UnityEngine;

public class Text17_script : MonoBehaviour 
{
	
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("Necesito algo para {n}apagar el fuego.{n}Puedo usar agua{n}del WC de abajo.");
		
	}
}
