using UnityEngine;

public class TrampaArana_script : MonoBehaviour {
	public GameObject Arana;
	public GameObject Audioo;
	public GameObject Respiracion;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Each Player entry replays the sound and animation. Nothing turns the trap off.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
			GetComponent<AudioSource>().Play();
			Audioo.SetActive(true);
			Respiracion.SetActive(true);
			// Sets the shared spider flag, which ResetAll_script clears.
			AranaHospital_script.Arana = true;
			Arana.animation.Play("AranaAndar");
		}
	}
}
