/*
 * Turns ValerieMirada toward the camera until the player enters the trigger, which activates
 * Audio, plays Valerie_Levantar, disables the trigger and sets the static flag. From then on,
 * every frame schedules this object's and Position's destruction, crossfades Position to
 * Valerie_LevitateSotano and queues Valerie_Levitar after the current clips.
 */
using UnityEngine;

public class ValerieSotano_script : MonoBehaviour {
	
	
	public static bool ValerieSotanoEmpezar;
	public Transform camera;
	public Transform Valerie;
	public Transform ValerieMirada;
	public GameObject Position;
	public GameObject ValerieAnimations;
	public GameObject Audio;
	// Use this for initialization
	void Start () {
		ValerieSotanoEmpezar = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (ValerieSotanoEmpezar == false)
		{
			// The blend factor grows with Time.time, e.g. 0.1 at 1 s; from 10 s on it reaches 1
			// and the rotation matches the camera's.
			ValerieMirada.transform.rotation = Quaternion.Lerp (ValerieMirada.rotation, camera.rotation, Time.time * 0.1f);
		}
		
		if (ValerieSotanoEmpezar == true)
		{
				
				ValerieMirada.transform.rotation = Quaternion.Lerp (ValerieMirada.transform.rotation, new Quaternion(0.0f,180.0f,0.0f,transform.rotation.w), 0.01f * Time.deltaTime);
				

				// The delays are 500 and 600 frame-times, about 8.3 s and 10 s at 60 fps.
				Destroy (gameObject, 500 * Time.deltaTime);
				Destroy (Position, 600 * Time.deltaTime);
				Position.animation.CrossFade("Valerie_LevitateSotano",0.2f);
				ValerieAnimations.animation.PlayQueued ("Valerie_Levitar",QueueMode.CompleteOthers);
			
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		if (other.tag == "Player") {
			Audio.SetActive (true);
			ValerieAnimations.animation.Play ("Valerie_Levantar");
			ValerieSotanoEmpezar = true;
			gameObject.collider.enabled = false;
		}
	}
	
}
