using UnityEngine;

public class Text1_script : MonoBehaviour
{
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		// The key must stay exactly as written for translation lookup.
		mensaje.text = MVRTranslations.GetText("Pulsa cualquier boton");
	}
	
}
