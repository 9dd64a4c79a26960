/*
 * Basement door blocker. A press while the shared Brilla flag is set spawns a sound, hides the
 * message, the icon and the Intentar object, activates PuertaSotano and deactivates itself.
 */
using UnityEngine;

public class Interaccion_script : MonoBehaviour {
	public GameObject PuertaSotano;
	public GameObject Icono;
	public GameObject Intentar;
	public GameObject Mensaje;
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
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.Brilla) 
		{
			// Spawned as its own instance, so the sound keeps playing after this object
			// deactivates.
			Instantiate(Sonido,transform.position, Quaternion.identity);
			Mensaje.SetActive (false);
			Icono.SetActive (false);
			PuertaSotano.SetActive (true);
			Intentar.SetActive (false);
			gameObject.SetActive (false);
		}
	}
}
