/*
 * At start, fills the GUIText with the translated remark about having heard something in the
 * garden.
 */
using UnityEngine;

public class Text15_script : MonoBehaviour 
{
	
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("Estoy seguro que he oido{n}algo en el jardin.");
		
	}
}
