using UnityEngine;

public class TextJuegoCompletoDesbloquado_script : MonoBehaviour {



	// Use this for initialization
	void Start () {

		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("¡Juego completo desbloqueado!");
		// The text clears after three seconds, but the object stays active.
		Invoke("Quita",3f);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void Quita ()
	{

		gameObject.GetComponent<TextMesh>().text = MVRTranslations.GetText("");
	

	
		}

	void OnEnable() 
	{


	Debug.Log ("asdf111");

	}





}
