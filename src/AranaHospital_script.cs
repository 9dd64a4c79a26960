using UnityEngine;

public class AranaHospital_script : MonoBehaviour {

	public Transform Jugador;
	public GameObject Trampilla;
	public GameObject Sonido;
	// Use this for initialization
	void Start () {
		Arana = false;
	}
	
	/// <summary>
	/// Static, so every spider in the scene moves together; Start resets it so a reloaded scene
	/// starts still.
	/// </summary>
	static public bool Arana = false;
	// Update is called once per frame
	void Update () {
		// Some other script sets this flag; from then on the sound is re-enabled and the object
		// moves every frame.
		if(Arana)
		{
			Sonido.SetActive(true);
			// Moves 1 unit per second along its local forward axis, frame-rate independent.
			transform.Translate(Vector3.forward * 1 * Time.deltaTime);
		}
	}


}
