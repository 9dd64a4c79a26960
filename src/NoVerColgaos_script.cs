/*
 * Shows the six Colgao renderers at start and hides all six when a Player-tagged object enters
 * this trigger. NoVerColgaos_script1 turns them back on when its own trigger is entered.
 */
using UnityEngine;

public class NoVerColgaos_script : MonoBehaviour {
	
	public GameObject Colgao1;
	public GameObject Colgao2;
	public GameObject Colgao3;
	public GameObject Colgao4;
	public GameObject Colgao5;
	public GameObject Colgao6;
	
	void Start () {
	
		Colgao1.renderer.enabled = true;
		Colgao2.renderer.enabled = true;
		Colgao3.renderer.enabled = true;
		Colgao4.renderer.enabled = true;
		Colgao5.renderer.enabled = true;
		Colgao6.renderer.enabled = true;
		
	}
	
	void Update () {
		
		
		
	}
	
	void OnTriggerEnter(Collider other) {
		
		if(other.tag == "Player")
		{
			
			// Only the renderers change, so the objects stay active and their other components
			// keep working.
			Colgao1.renderer.enabled = false;
			Colgao2.renderer.enabled = false;
			Colgao3.renderer.enabled = false;
			Colgao4.renderer.enabled = false;	
			Colgao5.renderer.enabled = false;
			Colgao6.renderer.enabled = false;
		}
		
	}
	
}
