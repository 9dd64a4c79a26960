using UnityEngine;

public class CerrarTrampilla_script : MonoBehaviour {

	public GameObject Trampilla;
	/// <summary>
	/// Static and reset in Start; once set, the animation is queued once and the flag cleared.
	/// </summary>
	static public bool Trampa;
	// Use this for initialization
	void Start () 
	{
		Trampa = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Trampa)
		{
			Trampilla.animation.PlayQueued("Trampilla_AranaDentro");
			Trampa = false;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			// Plays the closing clip first, so the queued clip in Update follows it.
			Trampilla.animation.Play("Trampilla_Cerrar");	
			Trampa = true;
			
		}
	}
}
