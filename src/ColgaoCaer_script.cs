/*
 * On the first player contact, starts the sounds, spawns Respiracion, shows Colgao and schedules
 * Muere to activate the death object; the collider is disabled so this fires once.
 */
using UnityEngine;

public class ColgaoCaer_script : MonoBehaviour {

	public GameObject Colgao;
	public GameObject Muerte;
	public GameObject Audio;
	public GameObject Respiracion;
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
			Audio.SetActive(true);
			Instantiate(Respiracion, transform.position, Quaternion.identity);
			audio.Play();
			gameObject.collider.enabled = false;
			Invoke("Muere", 100 * Time.deltaTime);
			Colgao.SetActive(true);
		}
	}
	void Muere()
	{
		Muerte.SetActive(true);
	}
}
