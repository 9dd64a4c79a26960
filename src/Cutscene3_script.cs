using UnityEngine;

public class Cutscene3_script : MonoBehaviour {//CHORROS 

	/// <summary>
	/// Static and set true on Start for the rest of the session.
	/// </summary>
	static public bool DespuesDeCuadro;
	public GameObject playerprefs;//esto es para capturar el objeto del FPS 
	public GameObject Loading;
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetFloat("Avanzar") <= 8)
		{
			playerprefs.SetActive(true);
		}
		InstantiatePlayer_script.PuedePausar = true;
		DespuesDeCuadro = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other)
	{
		// Same as Cutscene3Final_script except the target is scene 9.
		if(other.name == "Valerie")
		{
			Loading.SetActive(true);
			Application.LoadLevel(9);
		}
	}
}
