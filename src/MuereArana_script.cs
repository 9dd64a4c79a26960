/*
 * Plays this object's audio and sets the static SaltarArana flag when a Player-tagged object
 * enters the trigger. Start clears the flag.
 */
using UnityEngine;

public class MuereArana_script : MonoBehaviour {

	public GameObject Arana;
	public Transform camera;
	public Transform Spider;
	
	
	public static bool SaltarArana;
	
	void Start () {
		
		SaltarArana = false;
		

	}
	
	void Update () {
		
		
			if (SaltarArana == true) {
				
				
			}
		
	}
	
	void OnTriggerEnter(Collider other) {
		
		if(other.tag == "Player")
		{
			SaltarArana = true;
			audio.Play();
		}
		
	}
	
}
