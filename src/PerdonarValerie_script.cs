using UnityEngine;

public class PerdonarValerie_script : MonoBehaviour {

	public GameObject Icono;

	
	void Start () {
		
		MVRInput.leftButton.AddPressedDelegate( OnLeftPressed );
		
	}
	
	
	void Update ()
	{
	
		if ( Input.GetButtonDown( "Fire1" ) )
		{
			OnLeftPressed();
		}
		
		// While the flag is set, the scene loads from Update even without a press.
		if (RaycastInteraccion_script.BrillaValerie == true) 
		{
			Icono.SetActive(true);
			Application.LoadLevel (21);
		}
		
		
		if (RaycastInteraccion_script.BrillaValerie == false) 
		{
			Icono.SetActive(false);	
		}


		
	}
	
	/// <summary>
	/// Loads scene 21 on a press while looking at the target.
	/// </summary>
	private void OnLeftPressed()
	{
		if (RaycastInteraccion_script.BrillaValerie == true) 
		{
			Application.LoadLevel (21);
		}
		
	}
	
}
