/*
 * When the player enters the trigger, the trigger is disabled and DebeSalir is set. Update then
 * shows Mensaje after 30000 frame-times and hides it after 30500, for example at 500 s and 508.3 s
 * at 60 fps. Anuncia2 restarts the cycle.
 */
using UnityEngine;

public class Help_DarPista1 : MonoBehaviour {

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
	Invoke("Anuncia",30000*Time.deltaTime);
	Invoke("Anuncia2",30500*Time.deltaTime);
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
