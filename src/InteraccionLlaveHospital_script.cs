/*
 * Hospital key. A press while BrillaLlaveHospital is set spawns a pickup sound, hides the icon and
 * the Intentar object, activates Puerta and removes the key.
 */
using UnityEngine;

public class InteraccionLlaveHospital_script : MonoBehaviour {
	public GameObject Icono;
	public GameObject Puerta;
	public GameObject Intentar;
	public Material MatNormal;
	public Material MatBrillo;
	public GameObject audios;

	// Use this for initialization
	void Start () {
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update () {
		float PulsingFactor = Mathf.PingPong(Time.time * 6, 2);
		
		if(Input.GetButtonDown("Fire1")){
			OnLeftPressed();}
		if (RaycastInteraccion_script.BrillaLlaveHospital)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaLlaveHospital == false)
		{
			renderer.material = MatNormal;
		}
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaLlaveHospital) 
		{
			Instantiate(audios,transform.position, Quaternion.identity);
			Icono.SetActive (false);
			Intentar.SetActive (false);
			// Activating Puerta here is what replaces the Intentar object with the usable door.
			Puerta.SetActive (true);
			gameObject.SetActive (false);
		}
		
	}
}
