/*
 * This script shows Icono while RaycastInteraccion_script.BrillaPuerta is set. A left press, from
 * the VR button or from Fire1, made while that flag is set destroys the three text objects,
 * activates Puerta and deactivates this object.
 */
using UnityEngine;

public class Fuego_script : MonoBehaviour {
	public GameObject Icono;
	public GameObject Puerta;

	public GameObject TextoGUI1;
	public GameObject TextoGUI2;
	public GameObject TextoGUI3;

	void Start ()
	{
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetButtonDown("Fire1"))
		{
		OnLeftPressed();
		}

		if(RaycastInteraccion_script.BrillaPuerta == true)
		{
		Icono.SetActive(true);			
		}
		if(RaycastInteraccion_script.BrillaPuerta == false)
		{
		Icono.SetActive(false);
		}		
	}
	void OnLeftPressed()
	{
		if(RaycastInteraccion_script.BrillaPuerta == true)
		{	
		Destroy(TextoGUI1);
		Destroy(TextoGUI2);
		Destroy(TextoGUI3);
		Icono.SetActive(false);
		Puerta.SetActive(true);
		// Deactivating this object stops its Update, so the icon stops toggling from here on.
		gameObject.SetActive(false);		
		}
	}
}
