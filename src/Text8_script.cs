/*
 * At start, fills the GUIText with the translated line that unexplored rooms must still remain.
 */
using UnityEngine;

public class Text8_script : MonoBehaviour 
{
	
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("Tiene que haber salas que{n}aun no he explorado.");
		
	}
}
