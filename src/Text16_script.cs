/*
 * At start, fills the GUIText with the translated hint about writing on the big tree and acting in
 * the indicated order.
 */
using UnityEngine;

public class Text16_script : MonoBehaviour 
{
	
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("Hay algo escrito{n}en el arbol grande{n}Tengo que hacer algo{n}en el orden indicado.");
		
	}
}
