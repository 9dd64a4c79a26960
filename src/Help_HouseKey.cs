/*
 * When the player enters, Mensaje is shown and the trigger is disabled. Desactiva later hides the
 * message and re-enables the trigger, so the hint can fire again.
 */
using UnityEngine;

public class Help_HouseKey : MonoBehaviour {

	public GameObject Mensaje;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

	
	}

	void OnTriggerEnter(Collider other) 
	{
	if(other.tag == "Player")
	{
	gameObject.collider.enabled = false;
	Mensaje.SetActive(true);
	// At 60 fps, 500 frame-times comes to about 8.3 seconds.
	Invoke("Desactiva",500*Time.deltaTime);
	}

	}
	void Activa()
	{
	Mensaje.SetActive(true);
	}


	void Desactiva()
	{
	gameObject.collider.enabled = true;
	Mensaje.SetActive(false);
	}

	void Activa1()
	{

	}

	void Desactiva1()
	{
	
	}

}
