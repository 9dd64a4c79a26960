/*
 * Clock. A press while BrillaReloj is set spawns a sound, hides the tape icon and the Intentar
 * object, shows the file icon and deactivates this object.
 */
using UnityEngine;

public class InteractuarReloj_script : MonoBehaviour {
	public GameObject IconoCelo;
	public GameObject IconoExpediente;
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
		
		if (Input.GetButtonDown("Fire1")){
			OnLeftPressed();}
		if (RaycastInteraccion_script.BrillaReloj)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaReloj == false)
		{
			renderer.material = MatNormal;
		}
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaReloj) 
		{
			Instantiate(audios,transform.position, Quaternion.identity);
			IconoCelo.SetActive (false);
			Intentar.SetActive (false);
			// Only the icon is shown here; the file's collider is not enabled by this script.
			IconoExpediente.SetActive (true);
			gameObject.SetActive (false);
			
		}
		
	}
}
