/*
 * At start, fills the GUIText with the translated line that something in the basement may open
 * this.
 */
using UnityEngine;

public class Text6_script : MonoBehaviour
{
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("Necesito algo para abrir esto...{n}Quiza en el sotano...");
	}
	
}
