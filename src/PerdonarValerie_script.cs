/*
 * Shows Icono while RaycastInteraccion_script.BrillaValerie is set. A left or Fire1 press during
 * that time loads scene 21.
 */
using UnityEngine;

public class PerdonarValerie_script : MonoBehaviour {

	public GameObject Icono;

	
	void Start () {
		
		MVRInput.leftButton.AddPressedDelegate( OnLeftPressed );
		
	}
	
	
	void Update ()
	{
	
		// Fire1 goes through the same handler as the registered left-button delegate.
		if ( Input.GetButtonDown( "Fire1" ) )
		{
			OnLeftPressed();
		}
		
		// While looked at, the icon shows; the scene loads once a press latches PerdonarValerie.
		if (RaycastInteraccion_script.BrillaValerie == true) 
		{
			Icono.SetActive(true);
			if (RaycastInteraccion_script.PerdonarValerie == true)
				Application.LoadLevel (21);
		}
		
		
		if (RaycastInteraccion_script.BrillaValerie == false) 
		{
			Icono.SetActive(false);	
		}


		
	}
	
	private void OnLeftPressed()
	{
		if (RaycastInteraccion_script.BrillaValerie == true) 
		{
			Application.LoadLevel (21);
		}
		
	}
	
}
