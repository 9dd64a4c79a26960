/*
 * Opens Puerta when an object tagged Jack enters this trigger and closes it when that object
 * leaves, playing Abrir or Cerrar at this object's position.
 */
using UnityEngine;

public class JackAbrirPuerta_script : MonoBehaviour {
	
	public GameObject Puerta;
	
	public AudioClip Abrir;
	public AudioClip Cerrar;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other) {
		
		if(other.tag == "Jack")
		{
			
			AudioSource.PlayClipAtPoint(Abrir, transform.position);
			Puerta.animation.Play("PuertaAbril");
			
			
		}
		
	}
	
	void OnTriggerExit(Collider other) {
		
		if(other.tag == "Jack")
		{
			
			Puerta.animation.Play("PuertaCerral");
			
			AudioSource.PlayClipAtPoint(Cerrar, transform.position);
			
		}
		
	}
	
}
