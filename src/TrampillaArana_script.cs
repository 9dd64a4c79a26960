/*
 * Opens a trapdoor from a lever. The lever glows when aimed at from within 2 units, and a click or
 * the latched AbrirTrampilla flag plays the lever and trapdoor animations, shows Cerrar and
 * disables the lever's collider.
 */
using UnityEngine;

public class TrampillaArana_script : MonoBehaviour {
	public GameObject Trampilla;
	public GameObject IconoSierra;
	public GameObject Trampa;
	public GameObject Cerrar;

	public GameObject Jugador;
	/// <summary>
	/// The field is static, so every instance writes it each frame and the last one to run wins.
	/// </summary>
	public static float distance;

	public Material MatNormal;
	public Material MatBrillo;
	
	// Use this for initialization
	void Start () {
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update () {
		float t = Mathf.PingPong(Time.time * 6, 2);

		if (Input.GetButtonDown("Fire1"))
		{
			OnLeftPressed();
		}

		distance = Vector3.Distance (Jugador.transform.position, transform.position);
		if (distance <= 2 && RaycastInteraccion_script.BrillaTrampilla == true) {
			renderer.material.Lerp (MatBrillo, MatNormal, t);
		}
		if (RaycastInteraccion_script.BrillaTrampilla == false) {
			renderer.material = MatNormal;
		}

		// AbrirTrampilla stays latched, so the collider check keeps this block from running more
		// than once.
		if (RaycastInteraccion_script.AbrirTrampilla == true && InteractuarPoder_script.PuedeInteractuar == true && gameObject.collider.enabled == true) {
			animation.Play ("Palanca");
			Trampa.animation.PlayQueued("Trampilla_Abrir");
			IconoSierra.SetActive(false);
			Cerrar.SetActive (true);
			gameObject.collider.enabled = false;
		}
	}

	void OnLeftPressed () {
		if (RaycastInteraccion_script.BrillaTrampilla == true) {
			GetComponent<AudioSource>().Play();
			animation.Play ("Palanca");
			Trampa.animation.PlayQueued("Trampilla_Abrir");
			IconoSierra.SetActive(false);
			Cerrar.SetActive (true);
			// With the collider off, the raycast can no longer hit this lever, so BrillaTrampilla
			// is false once the ray next hits another object, and the latched-flag block in Update
			// no longer runs.
			gameObject.collider.enabled = false;
		}
	}
}
