/*
 * One step in a chain of objects. A press while BrillaCubo is set spawns a sound, swaps its icon
 * for the next one, enables the next object's collider and deactivates this object.
 */
using UnityEngine;

public class InteraccionCubo_script : MonoBehaviour {
	public GameObject Icono;
	public GameObject IconoProximo;
	public GameObject ProximoObjeto;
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
		if (RaycastInteraccion_script.BrillaCubo)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaCubo == false)
		{
			renderer.material = MatNormal;
		}
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaCubo) 
		{
			Instantiate(audios,transform.position, Quaternion.identity);
			Icono.SetActive (false);
			// The next object's collider is enabled only here, so it can be used only once this
			// step is done.
			ProximoObjeto.collider.enabled = true;
			IconoProximo.SetActive (true);
			gameObject.SetActive (false);
		}
		
	}
}
