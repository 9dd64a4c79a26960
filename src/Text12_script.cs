/*
 * At start, sets the GUIText to the translated line about hearing something in reception.
 */
using UnityEngine;

public class Text12_script : MonoBehaviour 
{
	
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("He oido algo en recepcion.");
		
	}
}
