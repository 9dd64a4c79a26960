using UnityEngine;

public class SonidoPrensa_script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Plays the sound only for colliders tagged "Prensa".
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if (other.tag == "Prensa") {
			GetComponent<AudioSource>().Play();
		}
	}
}
