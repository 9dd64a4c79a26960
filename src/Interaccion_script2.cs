/*
 * Basement door blocker with the same logic as Interaccion_script1: a press while Brilla is set,
 * or Desbloquea with player proximity, spawns a sound, shows PuertaSotano, hides the icon and
 * Intentar, and deactivates itself.
 */
using UnityEngine;

public class Interaccion_script2 : MonoBehaviour {
	public GameObject PuertaSotano;
	public GameObject Icono;
	public GameObject Intentar;
	public GameObject Sonido;
	public Material MatNormal;
	public Material MatBrillo;
	
	// Use this for initialization
	void Start () {
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update () {
		float PulsingFactor = Mathf.PingPong(Time.time * 6, 2);
		
		if(Input.GetButtonDown("Fire1")){
			OnLeftPressed();}
		if (RaycastInteraccion_script.Brilla)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.Brilla == false)
		{
			renderer.material = MatNormal;
		}
		// Deactivating this object at the end stops the block from repeating on later frames.
		if(RaycastInteraccion_script.Desbloquea == true && InteractuarPoder_script.PuedeInteractuar == true)
		{
			Instantiate(Sonido,transform.position, Quaternion.identity);
			Icono.SetActive (false);
			PuertaSotano.SetActive (true);
			Intentar.SetActive (false);
			gameObject.SetActive (false);
			
		}
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.Brilla) 
		{
			// Brilla and Desbloquea are static and shared, so one press or flag can trigger every
			// active copy of these scripts at once.
			Instantiate(Sonido,transform.position, Quaternion.identity);
			Icono.SetActive (false);
			PuertaSotano.SetActive (true);
			Intentar.SetActive (false);
			gameObject.SetActive (false);
		}
	}
}
