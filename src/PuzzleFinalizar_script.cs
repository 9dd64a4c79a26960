/*
 * On Player entry, deactivates H1 through H4. The trigger is not disabled, so later entries repeat
 * this with no further change.
 */
using UnityEngine;

public class PuzzleFinalizar_script : MonoBehaviour {

	public GameObject H1;
	public GameObject H2;
	public GameObject H3;
	public GameObject H4;
	
	
	void Start () {
		
	}
	
	
	void Update () {
		
	}
	
	void OnTriggerEnter (Collider other) {
		
		if (other.tag == "Player") {
			
			H1.SetActive(false);
			H2.SetActive(false);
			H3.SetActive(false);
			H4.SetActive(false);
		}
		
	}
}
