/*
 * Cabinet with a roller shutter. Either a press while highlighted, or AbrirEscritorioPersiana
 * together with player proximity from InteractuarPoder_script, plays the opening animation, hides
 * the icon, reveals Quadro and turns off the collider.
 */
using UnityEngine;

public class InteraccionEscitorioPersiana_script : MonoBehaviour {
	public GameObject IconoEscritorioPersiana;
	public GameObject Quadro;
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
		if (RaycastInteraccion_script.BrillaEscritorioPersiana)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaEscritorioPersiana == false)
		{
			renderer.material = MatNormal;
		}
		// The object stays active after this, so the block runs again on every frame that both
		// flags hold.
		if(RaycastInteraccion_script.AbrirEscritorioPersiana == true && InteractuarPoder_script.PuedeInteractuar == true)
		{
			animation.Play("AbrirMueblePersiana");
			IconoEscritorioPersiana.SetActive (false);
			Quadro.SetActive (true);
			gameObject.collider.enabled = false;
			
		}
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaEscritorioPersiana) 
		{
			// Only the press path plays this object's own audio.
			audio.Play();
			animation.Play("AbrirMueblePersiana");
			IconoEscritorioPersiana.SetActive (false);
			Quadro.SetActive (true);
			gameObject.collider.enabled = false;
		}
		
	}
}
