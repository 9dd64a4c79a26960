using UnityEngine;

public class VelocidadPuertas_script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Both clip names are set to 4 times speed, every frame.
		animation["PuertaCerral"].speed = 4; 
		animation["PuertaCerrar"].speed = 4;  
	}
}
