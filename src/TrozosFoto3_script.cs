/*
 * Shows a photo piece that pulses between two materials while
 * RaycastInteraccion_script.BrillaTrozoFoto3 is set, and collects it on a left MVR button or Fire1
 * press while that flag holds. Collecting spawns the audios prefab, turns off both message
 * objects' colliders, hides the icon, adds one to CogerTrozoFoto_script.CogerTrozo and deactivates
 * this object.
 */
using UnityEngine;

public class TrozosFoto3_script : MonoBehaviour {

	public GameObject IconoTrozo;
	public Material MatNormal;
	public GameObject Mensaje;
	public GameObject Mensaje2;
	public Material MatBrillo;
	public GameObject audios;

	// Use this for initialization
	void Start () {
		MVRInput.leftButton.AddPressedDelegate (OnLeftPressed);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Rises from 0 to 2 and falls back every two thirds of a second.
		float positionBrillo = Mathf.PingPong (Time.time * 6.0f,2.0f);
		
		
		if (Input.GetButtonDown("Fire1")){OnLeftPressed();}
		
		if (RaycastInteraccion_script.BrillaTrozoFoto3 == true)
		{
			renderer.material.Lerp(MatBrillo, MatNormal, positionBrillo);
		}
		
		if (RaycastInteraccion_script.BrillaTrozoFoto3 == false)
		{
			renderer.material = MatNormal;
		}
		
		
	}
	
	void OnLeftPressed()
	{
		
		if (RaycastInteraccion_script.BrillaTrozoFoto3 == true)
		{
			Instantiate(audios, transform.position, Quaternion.identity);
			Mensaje.collider.enabled = false;
			Mensaje2.collider.enabled = false;
			IconoTrozo.SetActive(false);
			CogerTrozoFoto_script.CogerTrozo = CogerTrozoFoto_script.CogerTrozo +1;
			gameObject.SetActive (false);
		}
		
	}
}
