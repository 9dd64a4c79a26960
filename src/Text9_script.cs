/*
 * At start, fills the GUIText with the translated line that this is a photo piece and three more
 * exist.
 */
using UnityEngine;

public class Text9_script : MonoBehaviour 
{

	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
	
		mensaje.text = MVRTranslations.GetText("Parece un trozo de una foto.{n}Estoy seguro que hay tres mas.");

	}
}
