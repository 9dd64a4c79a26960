/*
 * When the player enters the trigger, the trigger is disabled and DebeSalir is set. Update then
 * shows Mensaje after 1000 frame-times and hides it after 1500. Anuncia2 sets DebeSalir again, so
 * the show and hide cycle keeps repeating.
 */
using UnityEngine;

public class Help_DarPista : MonoBehaviour {

	public static bool DebeSalir;
	public GameObject Mensaje;



	// Use this for initialization
	void Start () {
	
	DebeSalir = false;
	}
	
	// Update is called once per frame
	void Update () {
	if(DebeSalir == true)
	{
	Invoke("Anuncia",1000*Time.deltaTime);
	Invoke("Anuncia2",1500*Time.deltaTime);
	DebeSalir = false;
	}
	}

	void OnTriggerEnter(Collider other) 
	{
	if(other.tag == "Player")
	{
	gameObject.collider.enabled = false;
	DebeSalir = true;	
	}

	}
	void Anuncia()
	{
	Mensaje.SetActive(true);

	}
	void Anuncia2()
	{
	Mensaje.SetActive(false);
	DebeSalir = true;	

	}

}
