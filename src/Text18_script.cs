/*
 * At start, fills the GUIText with the translated line wondering whether she is not evil and only
 * wants her family's special objects.
 */
using UnityEngine;

public class Text18_script : MonoBehaviour 
{
	
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{
		
		mensaje.text = MVRTranslations.GetText("Asi que...¿No es malvada?{n}Ella quiere los objectos{n}especiales de su familia...");
		
	}
}
