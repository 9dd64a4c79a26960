/*
 * On Player entry, shows Icono, plays audio, enables Sierra's collider and plays Pincho_SaleAbajo
 * on Pinchos. It then disables its own collider so it fires only once.
 */
using UnityEngine;

public class PinchosParking_script : MonoBehaviour {
	
	public GameObject Pinchos;
	public GameObject Sierra;
	public GameObject Icono;
	
	void Start () {
	
	}
	
	void Update () {
		
	
	}
	
	
			void OnTriggerEnter(Collider other) {
		
		if(other.tag == "Player")
		{
			Icono.SetActive (true);
			
			audio.Play();
			
			Sierra.collider.enabled = true;
			
			gameObject.collider.enabled = false;
			
			Pinchos.animation.Play ("Pincho_SaleAbajo");
		}
		
	}
	
	
}
