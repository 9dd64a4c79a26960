/*
 * While InteraccionDiario_script.Cogido is true, blocks pausing, pulls this object toward camera
 * and spawns Sonido once.
 */
using UnityEngine;

public class Cuadro_script2 : MonoBehaviour {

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
		if(InteraccionDiario_script.Cogido == true)
		{
			InstantiatePlayer_script.PuedePausar = false;
            transform.position = Vector3.Lerp(cuadro.position, camera.position, 0.05f);
            transform.rotation = Quaternion.Lerp(cuadro.rotation, camera.rotation, Time.time * 0.05f);

			// SoloUno is static, so there is one spawn in total across all instances of this class
			// until some Start resets it.
			if(SoloUno)
			{
				SoloUno = false;
				Instantiate(Sonido, transform.position, Quaternion.identity);
			}
		}
	
	}
}
