using UnityEngine;

public class VelocidadPrensas_script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame; the close clip plays at 1.7 times speed.
		animation["Prensas_Cerrar"].speed = 1.7f;
	}
}
