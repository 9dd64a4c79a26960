/*
 * At start, sets this TextMesh to the translated label for new scenarios.
 */
using UnityEngine;

public class Text_NuevosEscenarios_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("NUEVOS ESCENARIOS");
	}
	
}
