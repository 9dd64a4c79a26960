/*
 * Staff-room door blocker. A press while BrillaPuertaProfes is set, or DesbloqueaSalaProfes
 * together with player proximity, hides the icon and the Intentar object, activates PuertaProfes
 * and deactivates this object.
 */
using UnityEngine;

public class InteraccionPuertaProfes_script : MonoBehaviour {
	public GameObject PuertaProfes;
	public GameObject Icono;
	public GameObject Intentar;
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
		if (RaycastInteraccion_script.BrillaPuertaProfes)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaPuertaProfes == false)
		{
			renderer.material = MatNormal;
		}
		// Unlocks with no press once the flag is set while the player is inside the
		// InteractuarPoder_script trigger.
		if(RaycastInteraccion_script.DesbloqueaSalaProfes == true && InteractuarPoder_script.PuedeInteractuar == true)
		{
			Icono.SetActive (false);
			Intentar.SetActive (false);
			PuertaProfes.SetActive (true);
			gameObject.SetActive (false);
			
		}
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaPuertaProfes) 
		{
			// Same swap as the flag path, with no sound spawned on either path.
			Icono.SetActive (false);
			Intentar.SetActive (false);
			PuertaProfes.SetActive (true);
			gameObject.SetActive (false);
		}
	}
}
