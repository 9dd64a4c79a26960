using UnityEngine;

public class VelocidadPendulo_script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	// Reapplied every frame; the clip plays at one fifth speed.
	animation["Pendulo"].speed = 0.2f;	
		
		
	}
}
