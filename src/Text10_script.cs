using UnityEngine;

public class Text10_script : MonoBehaviour 
{

	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{

		// Spanish source strings are keys for MVRTranslations; editing one changes the lookup.
		mensaje.text = MVRTranslations.GetText("Necesito dos trozos mas.");
	
	}
}
