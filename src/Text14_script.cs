/*
 * At start, fills the GUIText with the translated hint that a false wall may be nearby.
 */
using UnityEngine;

public class Text14_script : MonoBehaviour 
{
	
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("Quiza hay una pared falsa por aqui.");
		
	}
}
