using UnityEngine;

public class CampanaReloj_script : MonoBehaviour {//CAMPANILLA

	public GameObject Audio;
	// Use this for initialization
	void Start () 

	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// One-shot: enables the audio object and disables the collider so it cannot retrigger.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			Audio.SetActive(true);
			gameObject.collider.enabled = false;
		}
	}
}
