/*
 * On Player entry, destroys Casa and CosasCasa and activates Invitados.
 */
using UnityEngine;

public class PuzzleCambiarCasa_script : MonoBehaviour {

	public GameObject Casa;
	public GameObject CosasCasa;
	
	public GameObject Invitados;
	
	void Start () {
		
		
	}
	
	void Update () {
		
	
	}
	
	void OnTriggerEnter (Collider other) {
		
		if (other.tag == "Player") 	
		{
			
			Destroy(Casa);
			Destroy(CosasCasa);	
			
			Invitados.SetActive(true);
			
		}

	}
	
}
