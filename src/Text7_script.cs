using UnityEngine;

public class Text7_script : MonoBehaviour
{
	public GUIText mensaje;
	// Use this for initialization
	void Start ()
	{

		// The key must stay exactly as written for translation lookup.
		mensaje.text = MVRTranslations.GetText("Este suelo se ve raro...");
	}
	
}
