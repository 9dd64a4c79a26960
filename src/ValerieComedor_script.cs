using UnityEngine;

public class ValerieComedor_script : MonoBehaviour {


	public static bool ValerieComedorEmpezar;
	public Transform camera;
	public Transform Valerie;
	public Transform ValerieMirada;
	public GameObject SubirComedor;
	public GameObject Fade;
	public GameObject Saving;
	// Use this for initialization
	void Start () {
		// Static flag reset on load so a previous run does not start the encounter.
		ValerieComedorEmpezar = false;
	}
	
	// Update is called once per frame
	void Update () {

		if (ValerieComedorEmpezar == false)
		{
			// The t argument grows with game time and clamps at 1 after 10 seconds, so the head
			// then snaps to the camera each frame.
			ValerieMirada.transform.rotation = Quaternion.Lerp (ValerieMirada.rotation, camera.rotation, Time.time * 0.1f);
		}

		// Runs on the first frame after the start and not again while the scene change is pending;
		// the fade is scheduled 30 frame-times before the scene change.
		if (ValerieComedorEmpezar == true && !IsInvoking ("CambiarEscena"))
		{
			Valerie.animation.PlayQueued ("Valerie_Levitar");
			Invoke ("CambiarEscena", 200 * Time.deltaTime);
			Invoke ("Difuminar", 170 * Time.deltaTime);



			

		}
	}

	/// <summary>
	/// One-shot trigger: the collider is disabled after starting the sequence.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{

		if (other.tag == "Player") {
						audio.Play ();
						SubirComedor.animation.Play ("SubeComedor");
						Valerie.animation.Play ("Valerie_Levantar");
						ValerieComedorEmpezar = true;
				gameObject.collider.enabled = false;

				}
	}

	void Difuminar()
	{
		Instantiate(Fade, transform.position, Quaternion.identity);
	}

	/// <summary>
	/// Loads scene index 16 from build settings.
	/// </summary>
	void CambiarEscena()
	{
		Saving.SetActive (true);
		Application.LoadLevel (16);
	}
}
