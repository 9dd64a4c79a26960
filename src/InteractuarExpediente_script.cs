/*
 * File that loads scene 6 after a delay. A press while highlighted spawns sound and fade objects,
 * and the MirarExpediente flag alone also sets the static AgarrarExpediente. Start clears that
 * flag because it is static.
 */
using UnityEngine;

public class InteractuarExpediente_script : MonoBehaviour {
	public static bool AgarrarExpediente = false;
	public Material MatNormal;
	public Material MatBrillo;
	public GameObject Icono;
	public GameObject Fade;
	public GameObject audios;
	
	// Use this for initialization
	void Start () {
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);		
		AgarrarExpediente = false;
	}
	
	// Update is called once per frame
	void Update () {
		float PulsingFactor = Mathf.PingPong(Time.time * 6, 2);
		
		if(Input.GetButtonDown("Fire1")){
			OnLeftPressed();}
		if (RaycastInteraccion_script.BrillaExpediente)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaExpediente == false)
		{
			renderer.material = MatNormal;
		}
		
		// Unlike the press path, this path spawns no sound or fade.
		if(RaycastInteraccion_script.MirarExpediente == true)
		{
			AgarrarExpediente = true;
		}
		if(AgarrarExpediente == true)
		{
			renderer.material = MatBrillo;
			// Queued again every frame while the flag holds; at 60 fps, 200 frames is about 3.3 s.
			Invoke("Salir" ,200*Time.deltaTime);
		}
		
	}
	void Salir()
	{
		Application.LoadLevel (6);
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaExpediente) 
		{
			Instantiate(audios,transform.position, Quaternion.identity);
			Instantiate(Fade,transform.position, Quaternion.identity);
			AgarrarExpediente = true;
			
		}
		
	}
}
