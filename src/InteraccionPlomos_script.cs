/*
 * Fuse box that restores power. Either a press while BrillaCables is set, or ArreglarCables
 * together with player proximity, pulls the lever, removes the spark and the icon, shows the new
 * cable and deactivates this object. It also swaps six scene objects to their unlit materials.
 */
using UnityEngine;

public class InteraccionPlomos_script : MonoBehaviour {
	public GameObject IconoCable;
	public GameObject TextoGUI;
	public GameObject Palanca;
	public GameObject Chispa;
	public GameObject CableNuevo;
	public Material MatNormal;
	public Material MatBrillo;
	public GameObject Estructura;
	public GameObject Cubos;
	public GameObject Cajas;
	public GameObject Mesa;
	public GameObject Ventanas;
	public GameObject Maderas;
	public GameObject Sonido;
	public GameObject Sonido1;
	/// <summary>
	/// Unlit counterparts assigned to the matching objects above once the cables are fixed.
	/// </summary>
	public Material EstructuraUnlit;
	public Material CubosUnlit;
	public Material CajasUnlit;
	public Material MesaUnlit;
	public Material VentanasUnlit;
	public Material MaderasUnlit;
	
	// Use this for initialization
	void Start () {
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update () {
		float PulsingFactor = Mathf.PingPong(Time.time * 6, 2);
		
		if(Input.GetButtonDown("Fire1")){
			OnLeftPressed();}
		if (RaycastInteraccion_script.BrillaCables)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaCables == false)
		{
			renderer.material = MatNormal;
		}
		// The flag path plays no sounds and leaves TextoGUI shown, unlike the press path.
		if(RaycastInteraccion_script.ArreglarCables == true && InteractuarPoder_script.PuedeInteractuar == true)
		{
			Palanca.animation.Play ("Palanca");
			Chispa.SetActive(false);
			IconoCable.SetActive (false);
			CableNuevo.SetActive (true);
			gameObject.SetActive (false);
			// These assignments still run after the deactivation above, because that call does not
			// end the method; they target other objects.
			Estructura.renderer.material = EstructuraUnlit;
			Cubos.renderer.material = CubosUnlit;
			Cajas.renderer.material = CajasUnlit;
			Mesa.renderer.material = MesaUnlit;
			Ventanas.renderer.material = VentanasUnlit;
			Maderas.renderer.material = MaderasUnlit;
		}
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaCables) 
		{
			// Hides the on-screen text, then starts both ambient sounds on their own objects.
			TextoGUI.SetActive (false);
			Palanca.animation.Play ("Palanca");
			Sonido.audio.Play();
			Sonido1.audio.Play();
			// Played at this point, so deactivating this object below does not cut the sound.
			AudioSource.PlayClipAtPoint(audio.clip, transform.position);
			Chispa.SetActive(false);
			IconoCable.SetActive (false);
			CableNuevo.SetActive (true);
			gameObject.SetActive (false);
			// Like the flag path, this swaps all six materials.
			Estructura.renderer.material = EstructuraUnlit;
			Cubos.renderer.material = CubosUnlit;
			Cajas.renderer.material = CajasUnlit;
			Mesa.renderer.material = MesaUnlit;
			Ventanas.renderer.material = VentanasUnlit;
			Maderas.renderer.material = MaderasUnlit;
		}
		
	}
}
