/*
 * Trigger volume that sets the static PuedeInteractuar while a collider tagged Player is inside it
 * and clears it on exit.
 */
using UnityEngine;

public class InteractuarPoder_script : MonoBehaviour {
	public static bool PuedeInteractuar = false;

	// Use this for initialization
	void Start () {
		PuedeInteractuar = false;
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			PuedeInteractuar = true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Player")
		{
			// Shared by every instance, so leaving any one volume clears it.
			PuedeInteractuar = false;
		}
	}
}
