/*
 * At start, fills the GUIText with the translated line that the fuses must be repaired first.
 */
using UnityEngine;

public class Text5_script : MonoBehaviour
{
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("Primero tengo que{n}reparar los fusibles.");
	}
	
}
