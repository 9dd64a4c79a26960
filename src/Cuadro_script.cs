/*
 * While InteraccionCuadro_script.AgarrarCuadro is true, blocks pausing, pulls this object toward
 * camera and spawns Sonido once per scene load through SoloUno.
 */
using UnityEngine;

public class Cuadro_script : MonoBehaviour {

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
		if(InteraccionCuadro_script.AgarrarCuadro == true)
		{
			InstantiatePlayer_script.PuedePausar = false;
            transform.position = Vector3.Lerp(cuadro.position, camera.position, 0.05f);
            // t = Time.time × 0.05 is clamped at 1, so after 20 s of play the rotation equals
            // camera's.
            transform.rotation = Quaternion.Lerp(cuadro.rotation, camera.rotation, Time.time * 0.05f);

			if(SoloUno)
			{
				SoloUno = false;
			Instantiate(Sonido, transform.position, Quaternion.identity);
			}
		}
	
	}
}
