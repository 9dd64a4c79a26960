/*
 * On Player entry, plays audio, activates Morir and plays Prensas_Cerrar on Prensas. The collider
 * stays on, so later entries repeat all of this.
 */
using UnityEngine;

public class PrensasCementerio_script : MonoBehaviour {
	
	
	public GameObject Morir;
	
	public GameObject Prensas;
	
	void Start () {
	}
	
	void Update () {
	
	}
	
	
	void OnTriggerEnter(Collider other) {
		
		if(other.tag == "Player")
		{
			
			audio.Play();
			
			Morir.SetActive (true);
			
			Prensas.animation.Play("Prensas_Cerrar");
		}
		
	}
	
}
