/*
 * Changes the clock, bell and wind volumes as the player crosses this trigger. The exit mix
 * applies only while SiQuitaViento_script.SiQuitaViento is true; otherwise the entry mix stays.
 */
using UnityEngine;

public class VolumenViento_script : MonoBehaviour {

	public GameObject Viento;
	public GameObject Campana;
	public GameObject Reloj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
		{
			if(other.tag == "Player")
			{
			Reloj.audio.volume = 0;
			Campana.audio.volume = .5f;
			Viento.audio.volume = .15f;
			}
		}
	void OnTriggerExit(Collider other)
		{
			if(other.tag == "Player" && SiQuitaViento_script.SiQuitaViento)
			{
			Viento.audio.volume = 0.05f;
			Reloj.audio.volume = .5f;
			Campana.audio.volume = 0;
			}
		}
}
