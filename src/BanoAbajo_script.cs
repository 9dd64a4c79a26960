/*
 * Swaps which area objects are active as the player passes through this trigger: entering shows
 * Bano and hides Terraza and Banco, and leaving reverses it.
 */
using UnityEngine;

public class BanoAbajo_script : MonoBehaviour {

	public GameObject Bano;
	public GameObject Terraza;
	public GameObject Banco;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
		Bano.SetActive(true);
		Terraza.SetActive(false);
		Banco.SetActive(false);
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Player")
		{
		Bano.SetActive(false);
		Terraza.SetActive(true);
		Banco.SetActive(true);
		}
	}
}
