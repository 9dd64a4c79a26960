using UnityEngine;

public class Cutscene6_script : MonoBehaviour {//EXPEDIENTE

	/// <summary>
	/// Static and set true on Start for the rest of the session.
	/// </summary>
	static public bool DespuesDeExpediente;
	// Use this for initialization
	void Start () 
	{
		InstantiatePlayer_script.PuedePausar = true;
		DespuesDeExpediente = true;
		// Loads scene 20 after 100 frame-times, e.g. about 1.7 s at 60 fps.
		Invoke("CargaEscena", 100 * Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void CargaEscena ()
	{
		Application.LoadLevel(20);
	}
}
