/*
 * While InteraccionPeluche_script.AgarrarOso is true, blocks pausing, pulls this object toward
 * camera and spawns Sonido once per scene load.
 */
using UnityEngine;

public class Cuadro_script3 : MonoBehaviour {

	public Transform cuadro;
	public Transform camera;
	public GameObject Fade;
	public GameObject Sonido;

	
	static public bool SoloUno = true;
		
	// Use this for initialization
	void Start () {
	
		SoloUno = true;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(InteraccionPeluche_script.AgarrarOso == true)
		{
			InstantiatePlayer_script.PuedePausar = false;
            transform.position = Vector3.Lerp(cuadro.position, camera.position, 0.05f);
            // The blend factor grows with Time.time; for example, at 10 s it is 0.5, so the
            // rotation is halfway to camera's.
            transform.rotation = Quaternion.Lerp(cuadro.rotation, camera.rotation, Time.time * 0.05f);

			if(SoloUno)
			{
				SoloUno = false;
			Instantiate(Sonido, transform.position, Quaternion.identity);
			}
		}
	
	}
}
