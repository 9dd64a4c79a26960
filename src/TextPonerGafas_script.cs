/*
 * At start, sets this GUIText to the translated prompt to place the phone in VR glasses.
 */
using UnityEngine;

public class TextPonerGafas_script : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	gameObject.guiText.text = MVRTranslations.GetText("Introduce el móvil en tus gafas{n}de realidad virtual para jugar");
	}
	
}
