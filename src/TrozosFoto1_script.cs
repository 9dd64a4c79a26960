/*
 * Shows a photo piece that pulses between two materials while the static flag
 * RaycastInteraccion_script.BrillaTrozoFoto1 is set, and collects it on a left MVR button or Fire1
 * press while that flag holds. Collecting spawns the audios prefab, hides the piece's icon, adds
 * one to the shared counter CogerTrozoFoto_script.CogerTrozo and deactivates this object.
 */
using UnityEngine;

public class TrozosFoto1_script : MonoBehaviour {

	public GameObject IconoTrozo;
	public Material MatNormal;
	public Material MatBrillo;
	public GameObject audios;
	
	// Use this for initialization
	void Start () {
		MVRInput.leftButton.AddPressedDelegate (OnLeftPressed);	
	}
	
	// Update is called once per frame
	void Update () {
		// PingPong of time * 6 over 2 goes 0 to 2 and back every two thirds of a second.
		float positionBrillo = Mathf.PingPong (Time.time * 6.0f,2.0f);


		if (Input.GetButtonDown("Fire1")){OnLeftPressed();}


		
	if (RaycastInteraccion_script.BrillaTrozoFoto1 == true)
	{
	renderer.material.Lerp(MatBrillo, MatNormal, positionBrillo);
	}
		
	if (RaycastInteraccion_script.BrillaTrozoFoto1 == false)
	{
	renderer.material = MatNormal;
	}


	}

	void OnLeftPressed()
	{
		
		if (RaycastInteraccion_script.BrillaTrozoFoto1 == true)
		{
			Instantiate(audios, transform.position, Quaternion.identity);
			IconoTrozo.SetActive(false);
			CogerTrozoFoto_script.CogerTrozo = CogerTrozoFoto_script.CogerTrozo +1;
			gameObject.SetActive (false);
		}
	
	}
	

}
