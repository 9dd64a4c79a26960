/*
 * On the player entering the trigger, disables it, sets the static Avanza flag, plays its sound
 * and starts Valerie_Levitar; from then on Valerie moves forward 4 units per second.
 */
using UnityEngine;

public class ValerieDespacho_script : MonoBehaviour {


	public GameObject Valerie;
	public static bool Avanza = false;
	// Use this for initialization
	void Start () {
		Avanza = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Avanza == true) 
		{
		Valerie.transform.Translate (Vector3.forward * 4 * Time.deltaTime);
		}
	
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") 
		{
			gameObject.collider.enabled = false;
			Avanza = true;
			audio.Play();
			Valerie.animation.Play("Valerie_Levitar");
		}
	}

}
