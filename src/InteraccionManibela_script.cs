/*
 * Crank. A press while BrillaManibela is set spawns a sound, hides the icon, plays the opening
 * animation on Prensas and deactivates the crank.
 */
using UnityEngine;

public class InteraccionManibela_script : MonoBehaviour {
	public GameObject Icono;
	public GameObject Prensas;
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
		if (RaycastInteraccion_script.BrillaManibela)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaManibela == false)
		{
			renderer.material = MatNormal;
		}
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaManibela) 
		{
			Instantiate(audios,transform.position, Quaternion.identity);
			Icono.SetActive (false);
			// Plays on another object, so it continues after this object is deactivated on the
			// next line.
			Prensas.animation.Play ("Prensas_Abrir");
			gameObject.SetActive (false);
		}
		
	}
}
