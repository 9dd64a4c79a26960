/*
 * Keeps CercaPuertaDelante true while a Player-tagged object is inside this trigger.
 * Puerta_AnimacionPuerta_script reads it to choose which way the door opens.
 */
using UnityEngine;

public class PuertaDelante_script : MonoBehaviour {
	
	
	
	public bool CercaPuertaDelante;
	
	void Start () {
	
		CercaPuertaDelante = false;
	}

	void OnTriggerEnter(Collider other) {
		
		if(other.tag == "Player")
		{
			
			CercaPuertaDelante = true;
		}

	}
	
	void OnTriggerExit (Collider other) {
		
		if(other.tag == "Player")
		{
			
			CercaPuertaDelante = false;
		}
			
	}
		
	
	
	
}
