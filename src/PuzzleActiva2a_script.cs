/*
 * On Player entry, deactivates Quita and Quita2 and activates Anade and Anade2. The trigger stays
 * live, so repeat entries apply the same state again.
 */
using UnityEngine;

public class PuzzleActiva2a_script : MonoBehaviour {

	public GameObject Quita;
	public GameObject Anade2;
	public GameObject Anade;
	public GameObject Quita2;
	
	void Start () {
		
	}
	
	
	void Update () {
		
	}
	
	void OnTriggerEnter (Collider other) {
		
		if (other.tag == "Player") {
			
			Quita.SetActive(false);			
			Quita2.SetActive(false);					
			Anade.SetActive(true);			
			Anade2.SetActive(true);			
		}
		
	}
}
