/*
 * Collar that pulses while RaycastInteraccion_script.BrillaCollar is set. A left-button or Fire1
 * press then spawns sound and fade objects, hides the icon and this object, and schedules
 * CargaNivel, which shows Saving and loads scene 13.
 */
using UnityEngine;

public class InteraccionCollarMadre_script : MonoBehaviour {
	public GameObject IconoCelo;
	public Material MatNormal;
	public Material MatBrillo;
	public GameObject Fade;
	public GameObject audios;
	public GameObject Saving;

	// Use this for initialization
	void Start () {
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update () {
		float PulsingFactor = Mathf.PingPong(Time.time * 6, 2);
		
		if (Input.GetButtonDown("Fire1")){
			OnLeftPressed();}
		if (RaycastInteraccion_script.BrillaCollar)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaCollar == false)
		{
			renderer.material = MatNormal;
		}
	}
	void CargaNivel()
	{
		Saving.SetActive(true);
		Application.LoadLevel (13);
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaCollar) 
		{
			Instantiate(audios,transform.position, Quaternion.identity);
			Instantiate(Fade,transform.position, Quaternion.identity);
			// The sound and fade are separate root instances, so deactivating this object below
			// leaves them running.
			Invoke ("CargaNivel" ,30*Time.deltaTime);
			IconoCelo.SetActive (false);
			gameObject.SetActive (false);
			
		}
		
	}
}
