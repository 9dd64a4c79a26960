/*
 * Makes this object pulse between MatBrillo and MatNormal while
 * RaycastInteraccion_script.BrillaTuberias is set. A left-button or Fire1 press during that time
 * turns on the pipes, crank, water and sound objects and plays this object's audio. It then hands
 * interaction on by enabling ProximoObjeto's collider and showing IconoProximo.
 */
using UnityEngine;

public class InteractuarTuberias_script : MonoBehaviour {
	
	public GameObject Icono;
	public GameObject Manibela;
	public GameObject Agua;
	public GameObject IconoProximo;
	public GameObject ProximoObjeto;
	
	public Material MatNormal;
	public Material MatBrillo;
	
	public GameObject Tuberias;
	public GameObject CuboSonido;
	
	void Start () {
		
		// Update also sends Fire1 to this handler, so either input works.
		MVRInput.leftButton.AddPressedDelegate(   OnLeftPressed   );
		
	}
	
	void Update () {
		
		// PingPong climbs from 0 to 2 and back at 6 units per second, so one full pulse takes two
		// thirds of a second.
		float lerp = Mathf.PingPong( Time.time * 6f, 2f );
		
		if ( Input.GetButtonDown( "Fire1" ) )
		{
			OnLeftPressed();
		}
		
		if (RaycastInteraccion_script.BrillaTuberias == true) 
		{
			renderer.material.Lerp( MatBrillo, MatNormal, lerp );
		}
		
		if (RaycastInteraccion_script.BrillaTuberias == false) 
		{
			renderer.material = MatNormal;
		}
		
	}
	
	
	
	private void OnLeftPressed()
	{
		if (RaycastInteraccion_script.BrillaTuberias == true) 
		{
			
			CuboSonido.SetActive(true);
			
			Tuberias.SetActive(true);
			
			audio.Play();
	
			Manibela.SetActive(true);
			
			Agua.SetActive(true);
			
			Icono.SetActive (false);
			
			ProximoObjeto.collider.enabled = true;
			
			IconoProximo.SetActive(true);
			
			gameObject.collider.enabled = false;
	
		}
	
	}
	
}
