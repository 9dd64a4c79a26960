/*
 * On Player entry, starts Apisonadora1's audio, raises the other three to full volume and stops
 * this object's own audio. It then turns off its collider so the trigger fires only once.
 */
using UnityEngine;

public class MusicaTension_script : MonoBehaviour {
	
	
		
	public GameObject Apisonadora1;
	public GameObject Apisonadora2;
	public GameObject Apisonadora3;	
	public GameObject Apisonadora4;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other) {
		
		if(other.tag == "Player")
		{
			
			Apisonadora1.audio.Play();  
			
			Apisonadora2.audio.volume = 1;
			
			Apisonadora3.audio.volume = 1;
			
			Apisonadora4.audio.volume = 1;
			
			gameObject.collider.enabled = false;
			
			
			
			audio.Stop();
			
		}
	
	}
	
}
