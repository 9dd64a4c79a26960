/*
 * Basement door blocker that unlocks on a press while Brilla is set, or with no press when
 * Desbloquea is set and InteractuarPoder_script reports the player nearby. Both paths spawn a
 * sound and swap the icon and Intentar object for PuertaSotano.
 */
using UnityEngine;

public class Interaccion_script1 : MonoBehaviour {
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
		// Deactivating this object at the end keeps the block from running again on later frames.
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
			// Same as the flag path; because Brilla is shared, every active script reading it
			// responds to the same press.
			Instantiate(Sonido,transform.position, Quaternion.identity);
			Icono.SetActive (false);
			PuertaSotano.SetActive (true);
			Intentar.SetActive (false);
			gameObject.SetActive (false);
		}
	}
}
