/*
 * Plays this object's audio when an object tagged Player enters its trigger.
 */
using UnityEngine;

public class MorirColgao_script : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
		
	
	}

	
	void OnTriggerEnter(Collider other) {
		
		if(other.tag == "Player")
		{
			
			audio.Play();
		}
		
	}
	
}
