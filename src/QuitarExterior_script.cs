/*
 * Shows Exterior and Banco when the player enters this trigger. On exit they are hidden only while
 * SiQuitarExterior_script.SiQuitaExterior is set, which happens when the player is inside that
 * other trigger.
 */
using UnityEngine;

public class QuitarExterior_script : MonoBehaviour {

	public GameObject Exterior;
	public GameObject Banco;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {
	if(other.tag == "Player")
	{
			Banco.SetActive(true);
			Exterior.SetActive(true);
	}
	}

	void OnTriggerExit(Collider other) {
	if(other.tag == "Player" && SiQuitarExterior_script.SiQuitaExterior == true)
	{
	Exterior.SetActive(false);
	Banco.SetActive(false);
	}
	}
}
