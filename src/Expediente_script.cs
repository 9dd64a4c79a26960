/*
 * While InteractuarExpediente_script.AgarrarExpediente is set, this script clears
 * InstantiatePlayer_script.PuedePausar, keeps the object midway between cuadro and the camera,
 * turns it toward the camera's rotation, and schedules a single Fade spawn.
 */
using UnityEngine;

public class Expediente_script : MonoBehaviour {
	public Transform cuadro; 
	public Transform camera;

	public GameObject Fade;

	public static bool SoloUno = true;
	private Transform Rotacion;


	void Start ()
	{
		SoloUno = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(InteractuarExpediente_script.AgarrarExpediente == true)
		{
		InstantiatePlayer_script.PuedePausar = false;
		transform.position = Vector3.Lerp(cuadro.position,camera.position,0.5f);
	    // Quaternion.Lerp clamps t at 1, so the rotation fully matches the camera once Time.time
	    // reaches 20 seconds.
	    transform.rotation = Quaternion.Lerp(cuadro.rotation,camera.rotation,Time.time*0.05f);	
		
			if (SoloUno == true) 
			{
			 SoloUno = false;
			Invoke("Fades",100*Time.deltaTime);
			}
		}

	}
	void Fades()
	{
	Instantiate (Fade, transform.position,Quaternion.identity);
	}
}
