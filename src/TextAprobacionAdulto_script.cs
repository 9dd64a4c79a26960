using UnityEngine;

public class TextAprobacionAdulto_script : MonoBehaviour {

	// Use this for initialization
	void Start () {

		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("La compra necesita ser aprobada por un adulto.");
	}
	
	// Update is called once per frame
	void Update ()
	{
        if (Input.anyKeyDown)
        {
            // Any key press returns to the scene at build index 1, with no delay.
            Application.LoadLevel(1);
        }
	}
}
