/*
 * Moves the player with a CharacterController each frame, turns its yaw to follow the camera, and
 * plays a looping footstep sound while walking. Forward motion is the Vertical axis plus autowalk,
 * which the right MVR button, Fire2 or the q key set to 1 on press and back to 0 on release.
 * Entering triggers named for floor types swaps the footstep clip and volume. Entering one named
 * "Muere" spawns the Fade prefab.
 */
using UnityEngine;

public class PlayerC_script : MonoBehaviour
{
	
	public AudioClip AndarMadera, AndarTierra;

	/// <summary>
	/// Added to the Vertical axis before scaling, so 1 walks forward with the stick at rest; e.g.
	/// Vertical 0.5 with autowalk 1 gives z = (0.5 + 1) * 1.5 = 2.25 units per second.
	/// </summary>
	public float autowalk=0.0f;
	public float reload_once=0;

	public Transform cameraGameObject;
	public Transform PadreCameraGameObject;
	public GameObject Fade;

	public float Horizontal;
	public float Vertical;

	
	private Vector3 moveDirection = Vector3.zero;
	public float gravity = 5.0f;
	private float fadeduration = 1.0f;
	
	// Use this for initialization
	void Start ()
	{
		// The right button walks: pressing starts walking, releasing stops it.
		MVRInput.rightButton.AddPressedDelegate (OnRightPressed);
		MVRInput.rightButton.AddReleasedDelegate (OnRightReleased);

		// Looping keeps the footstep clip repeating until one of the Stop calls ends it.
		audio.loop = true;


	
	}
	
	// Update is called once per frame
	void Update() 
	{
	 
	CharacterController controller = GetComponent<CharacterController>();
		// Direction is only rebuilt while grounded, which also resets y to 0; in the air the last
		// direction is kept and gravity keeps adding downward speed.
		if (controller.isGrounded) {
			moveDirection = new Vector3(Input.GetAxis("Horizontal") * 1.5f, 0, (Input.GetAxis("Vertical") + autowalk) * 1.5f);
			// Turns the local input vector into world space, so forward follows the player's
			// current yaw.
			moveDirection = transform.TransformDirection(moveDirection);

		}
		
		// Apply gravity
		moveDirection.y -= gravity * Time.deltaTime;
		
		// Move the controller
		controller.Move(moveDirection * Time.deltaTime);

		if (Input.GetButtonDown ("Fire2"))
		{
			OnRightPressed ();
		}

		if (Input.GetButtonUp ("Fire2"))
		{
			OnRightReleased ();
		}


		if(MVRInput.RightButtonPressed() || Input.GetKeyDown("q") || Input.GetButtonDown ("Fire2"))
		{
			autowalk = 1.0f;
			audio.Play ();
		}


		
		if(MVRInput.RightButtonReleased() || Input.GetKeyUp("q") || Input.GetButtonUp ("Fire2"))
		{
			autowalk = 0.0f;
			audio.Stop ();
		}




		// Yaw becomes the camera's local yaw plus its parent's local yaw; x and z keep their
		// values, so only the heading changes.
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, 
		                                         cameraGameObject.transform.localEulerAngles.y + PadreCameraGameObject.transform.localEulerAngles.y,
		                                         transform.localEulerAngles.z);

	Horizontal = Input.GetAxis ("Horizontal");
	Vertical = Input.GetAxis ("Vertical");

	// With no autowalk, a stick near centre (within 0.1) stops the footstep sound.
	// The branches needing a value both above 0.1 and below -0.1 can never run.
	if (autowalk == 0) 
	{

	if (Horizontal <= 0.1f && Horizontal >= -0.1) {
				if (Vertical <= 0.1f && Vertical >= -0.1) {
						audio.Stop ();
				}
		
				if (Vertical >= 0.1f && Vertical <= -0.1) {
						audio.Play ();
				}
				
				
		}
		
		if (Horizontal >= 0.1f && Horizontal <= -0.1) {
				if (Vertical <= 0.1f && Vertical >= -0.1) {
						audio.Play ();
				}
				
				if (Vertical >= 0.1f && Vertical <= -0.1) {
						audio.Stop ();
				}
		
		}

	}





	
	}



	void OnTriggerEnter(Collider other)
	{

		// Floors are matched by object name, not tag; wood plays at a lower volume than earth.
		if (other.name == "SueloMadera") {

						audio.clip = AndarMadera;
						audio.volume = 0.3f;
						audio.Play ();

				}

		if (other.name == "SueloTierra") {
			
			audio.clip = AndarTierra;
			audio.volume = 1.0f;
			audio.Play ();
			
		}


		if (other.name == "Muere")
		{
			// The fade appears at the player's position.
			Instantiate(Fade, transform.position, Quaternion.identity);
		}


	}

	void toggle_autowalk()
	{
		if (autowalk == 0.0f){
			autowalk = 1.0f;	
		} else {
			autowalk = 0.0f;	
		}
	}


	void OnRightPressed ()
	{
		autowalk = 1.0f;

		audio.Play ();
	
	}

	void OnRightReleased ()
	{
		autowalk = 0.0f;
		audio.Stop ();

	}

	
	
}
