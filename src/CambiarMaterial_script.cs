using UnityEngine;

public class CambiarMaterial_script : MonoBehaviour {

	public GameObject Objeto;
	public Material NuevoMaterial;
	public static bool UnaVez;
	
	void OnTriggerEnter(Collider other)
	{
		// Solo la primera vez que entra el jugador
		if(other.tag == "Player" && !UnaVez)
		{
			Objeto.renderer.material = NuevoMaterial;
			UnaVez = true;
		}
	}
}
