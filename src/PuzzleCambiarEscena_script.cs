/*
 * On Player entry, spawns Fade here, then after a delay activates Saving and loads scene 11.
 */
using UnityEngine;

public class PuzzleCambiarEscena_script : MonoBehaviour {

	public GameObject Fade;
	public GameObject Saving;
	
	void Start () {
		
		
	}
	
	void Update () {
		
	
	}
	
	void OnTriggerEnter (Collider other) {
		
		if (other.tag == "Player") 
		{
			Instantiate(Fade, transform.position, Quaternion.identity);
			// The delay equals 50 frames at the current frame time; for example, 0.02 s per frame
			// gives 1 s.
			Invoke ("Carga", 50 * Time.deltaTime);
		}

	}
	
	void Carga() 
	{
		Saving.SetActive(true);
		Application.LoadLevel(11);
	}
}
