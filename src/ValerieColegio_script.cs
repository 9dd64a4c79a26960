/*
 * On the player entering the trigger, plays its sound, disables the trigger and sets the static
 * Moverse flag, after which the object faces 90 degrees yaw and slides left at 2 units per second.
 */
using UnityEngine;

public class ValerieColegio_script : MonoBehaviour {

	public static bool Moverse;



	// Use this for initialization
	void Start () {
		Moverse = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Moverse == true)
		{
			transform.rotation = Quaternion.Euler(0.0f,90.0f,0.0f);
			transform.Translate(Vector3.left * 2 * Time.deltaTime);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") 
		{
			audio.Play();
			gameObject.collider.enabled = false;
			Moverse = true;
			// The delay is 100 frame-times, e.g. about 1.7 s at 60 fps.
			Destroy(gameObject, 100 * Time.deltaTime);
		}
	}




}
