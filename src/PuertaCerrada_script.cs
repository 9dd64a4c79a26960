/*
 * Plays this object's audio and Puerta's PuertaNoAbre animation on a left or Fire1 press. This
 * happens only while a Player-tagged object is inside the trigger, which PuedeSonar tracks.
 */
using UnityEngine;

public class PuertaCerrada_script : MonoBehaviour {
	
	public bool PuedeSonar;
	
	public GameObject Puerta;	
	
	void Start () {
	
		PuedeSonar = false;
		
		
		MVRInput.leftButton.AddPressedDelegate( OnLeftPressed );
		
	}
	
	void Update () {
		
		if ( Input.GetButtonDown( "Fire1" ) )
		{
			OnLeftPressed();
		}
	
	}
	
	
	
	void OnTriggerEnter(Collider other) {
		
		if(other.tag == "Player")
		{
		
			PuedeSonar = true;
		}
		
	}
	
	void OnTriggerExit(Collider other) {
		
		if(other.tag == "Player")
		{
			
			PuedeSonar = false;				
			
		}
		
	}
	
	private void OnLeftPressed() 
	{
		if (PuedeSonar) 
		{
			audio.Play();
			
			Puerta.animation.Play("PuertaNoAbre");
		}
	}
	
}
