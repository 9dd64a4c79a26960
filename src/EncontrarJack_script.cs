/*
 * When the player enters the trigger, plays a sound, activates four movement objects and Muere,
 * and sets AnimJack_script.Anda; the collider stays enabled, so each entry repeats this.
 */
using UnityEngine;

public class EncontrarJack_script : MonoBehaviour {

	public GameObject Jack;
	public GameObject Muere;
	public GameObject Andar;
	public GameObject Arrastrar;
	public GameObject Andar1;
	public GameObject Arrastrar1;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
	if(other.tag == "Player")
		{
		audio.Play();
		Andar.SetActive(true);
		Arrastrar.SetActive(true);
		Andar1.SetActive(true);
		Arrastrar1.SetActive(true);
		AnimJack_script.Anda = true;
		Muere.SetActive(true);
			
			}
	}
}
