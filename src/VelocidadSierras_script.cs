using UnityEngine;

public class VelocidadSierras_script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame; the saw plays at 0.8 times speed.
		animation["Trampa_Sierra"].speed = 0.8f;
	}
}
