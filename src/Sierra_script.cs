/*
 * Drives a lever that glows while aimed at. On activation it darkens the lever and its base, plays
 * the lever animation and lowers the spikes after a delay. Activation comes either from a click
 * while BrillaSierra is true, or from the latched GirarSierra flag together with
 * InteractuarPoder_script.PuedeInteractuar; both paths set Cambiado.
 */
using UnityEngine;

public class Sierra_script : MonoBehaviour {
	public GameObject Pinchos;
	public GameObject IconoSierra;
	public GameObject PararPinchos;
	public Material MatNormal;
	public Material MatBrillo;
	public Material MatOscuro;
	bool Cambiado;
	public GameObject Pie;
	// Use this for initialization
	void Start () {
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update () {
		// t runs from 0 to 2 and back, one full cycle every 2/3 second.
		float t = Mathf.PingPong(Time.time * 6, 2);

		if (Input.GetButtonDown("Fire1"))
		{
			OnLeftPressed();
		}

		if (Cambiado == false) {
			if (RaycastInteraccion_script.BrillaSierra == true) {
				renderer.material.Lerp (MatBrillo, MatNormal, t);
			}
			if (RaycastInteraccion_script.BrillaSierra == false && collider.enabled == true) {
				renderer.material = MatNormal;
			}
		}
		// GirarSierra stays latched, so Cambiado keeps this block from running more than once.
		if (RaycastInteraccion_script.GirarSierra == true && InteractuarPoder_script.PuedeInteractuar == true && Cambiado == false) {
			Cambiado = true;
			Pie.renderer.material = MatOscuro;
			gameObject.renderer.material = MatOscuro;
			animation.Play ("Palanca");
			// The delay equals 50 frames at the current frame time, for example about 0.83 s at 60
			// fps.
			Invoke ("BajaPinchos", 50 * Time.deltaTime);
			IconoSierra.SetActive (false);
			gameObject.collider.enabled = false;
		}
	}
	void BajaPinchos () {
		PararPinchos.collider.enabled = false;
		Pinchos.animation.Play ("Pincho_MeteSAbajo");
	}

	void OnLeftPressed() {
		if (RaycastInteraccion_script.BrillaSierra == true) {
			Cambiado = true;
			Pie.renderer.material = MatOscuro;
			animation.Play ("Palanca");
			Invoke ("BajaPinchos", 50 * Time.deltaTime);
			IconoSierra.SetActive (false);
			gameObject.collider.enabled = false;
			gameObject.renderer.material = MatOscuro;
			audio.Play ();
		}
	}
}
