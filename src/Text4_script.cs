/*
 * At start, fills the GUIText with the translated line about memorizing the pattern to reach the
 * other side.
 */
using UnityEngine;

public class Text4_script : MonoBehaviour
{
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("Tengo que memorizar el patron{n}si quiero ir al otro lado.");
	}
	
}
