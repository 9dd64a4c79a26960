/*
 * Keeps CercaPuertaDetras true while a Player-tagged object is inside this trigger.
 * Puerta_AnimacionPuerta_script reads it to choose the opening direction.
 */
using UnityEngine;

public class PuertaDetras_script : MonoBehaviour {

	public bool CercaPuertaDetras;



	void Start () {
		
		CercaPuertaDetras = false;
	}
	
	void OnTriggerEnter(Collider other) {
		
		if(other.tag == "Player")
		{
			CercaPuertaDetras = true;
			
		}
	}
	
	void OnTriggerExit (Collider other) {
		
		if(other.tag == "Player")
		{
			
			CercaPuertaDetras = false;
			
		}
			
	}
}
