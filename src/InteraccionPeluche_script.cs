/*
 * Teddy bear. A press while BrillaPeluche is set spawns a sound and sets the static AgarrarOso,
 * and Update then loads scene 12 after a short delay.
 */
using UnityEngine;

public class InteraccionPeluche_script : MonoBehaviour {
	public static bool AgarrarOso = false;
	public Material MatNormal;
	public Material MatBrillo;
	public GameObject Icono;
	public GameObject audios;
	
	// Use this for initialization
	void Start () {
		AgarrarOso = false;
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);		
	}
	
	// Update is called once per frame
	void Update () {
		float PulsingFactor = Mathf.PingPong(Time.time * 6, 2);
		
		if(Input.GetButtonDown("Fire1")){
			OnLeftPressed();}
		if (RaycastInteraccion_script.BrillaPeluche)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaPeluche == false)
		{
			renderer.material = MatNormal;
		}
		
		// Forces the normal material over the pulse above and queues Salir on every frame; at 60
		// fps, 20 frames is about 0.33 s.
		if(AgarrarOso == true)
		{
			renderer.material = MatNormal;
			Invoke("Salir" ,20*Time.deltaTime);
		}	
	}
	void Salir()
	{
		Application.LoadLevel(12);
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaPeluche) 
		{
			Instantiate(audios,transform.position, Quaternion.identity);
			AgarrarOso = true;
		}
	}
}
