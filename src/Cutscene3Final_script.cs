using UnityEngine;

public class Cutscene3Final_script : MonoBehaviour {//CHORROS COLISION

	/// <summary>
	/// Static and set true in Start, so it stays true for the rest of the session.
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
		// Name match only. Loading is shown before the synchronous load to scene 4.
		if(other.name == "Valerie")
		{
			Loading.SetActive(true);
			Application.LoadLevel(4);
		}
	}
}
