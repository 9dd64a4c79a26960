/*
 * Tape pickup that unlocks the file. A press while BrillaCelo is set, or ConsiguesCelo with player
 * proximity, spawns a sound, swaps the tape icon for the file icon, enables the file's collider
 * and deactivates this object.
 */
using UnityEngine;

public class InteractuarCelo_script : MonoBehaviour {
	public GameObject IconoCelo;
	public GameObject IconoExpediente;
	public GameObject Expediente;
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
		
		if (Input.GetButtonDown("Fire1")){
			OnLeftPressed();}
		if (RaycastInteraccion_script.BrillaCelo)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaCelo == false)
		{
			renderer.material = MatNormal;
		}
		// Like the press path, the flag path spawns a separate sound, which outlives this object.
		if(RaycastInteraccion_script.ConsiguesCelo == true && InteractuarPoder_script.PuedeInteractuar == true)
		{
			Instantiate(audios,transform.position, Quaternion.identity);
			IconoCelo.SetActive (false);
			IconoExpediente.SetActive (true);
			// The file stays unclickable until this collider is enabled.
			Expediente.collider.enabled = true;
			gameObject.SetActive (false);
		}
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaCelo) 
		{
			// Same steps as the flag path; deactivating this object at the end makes either path
			// run only once.
			Instantiate(audios,transform.position, Quaternion.identity);
			IconoCelo.SetActive (false);
			IconoExpediente.SetActive (true);
			Expediente.collider.enabled = true;
			gameObject.SetActive (false);
			
		}
		
	}
}
