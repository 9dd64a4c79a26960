/*
 * While InteraccionCuadro_script1.AgarrarCuadro is true, blocks pausing, pulls this object toward
 * camera and spawns Sonido once through SoloUno.
 */
using UnityEngine;

public class Cuadro_script1 : MonoBehaviour {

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
		if(InteraccionCuadro_script1.AgarrarCuadro == true)
		{
			InstantiatePlayer_script.PuedePausar = false;
            // Lerps from cuadro rather than from the current position, at a fixed 5%, so the
            // object moves further only if cuadro itself moves.
            transform.position = Vector3.Lerp(cuadro.position, camera.position, 0.05f);
            transform.rotation = Quaternion.Lerp(cuadro.rotation, camera.rotation, Time.time * 0.05f);

			if(SoloUno)
			{
				SoloUno = false;
			Instantiate(Sonido, transform.position, Quaternion.identity);
			}
		}
	
	}
}
