using UnityEngine;

public class SubeAscensor_script : MonoBehaviour {
	public GameObject Saving;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other){
		if(other.tag == "Player"){
			// The delay is 100 times the current frame's deltaTime, for example about 1.7 s at 60
			// fps. Entering the trigger twice queues two loads.
			Invoke("Subir",100 * Time.deltaTime);
		}
	}
	void Subir () {
		// The saving indicator is shown before the scene load.
		Saving.SetActive (true);
		Application.LoadLevel(14);
	}
}
