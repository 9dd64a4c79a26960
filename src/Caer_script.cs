using UnityEngine;

public class Caer_script : MonoBehaviour {//CAER BICHO

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The collider is disabled first so the sound can play only once.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			gameObject.collider.enabled = false;
			audio.Play();
		}
	}
}
