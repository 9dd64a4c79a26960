/*
 * Second picture script with the same logic, reading the same BrillaCuadro and MirarCuadro flags
 * but loading scene 8. Its static AgarrarCuadro belongs to this class, apart from the one in
 * InteraccionCuadro_script.
 */
using UnityEngine;

public class InteraccionCuadro_script1 : MonoBehaviour {
	public static bool AgarrarCuadro = false;
	public GameObject Fade;
	public Material MatNormal;
	public Material MatBrillo;
	
	// Use this for initialization
	void Start () {
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);		
		AgarrarCuadro = false;
	}
	
	// Update is called once per frame
	void Update () {
		float PulsingFactor = Mathf.PingPong(Time.time * 6, 2);
		
		if(Input.GetButtonDown("Fire1")){
			OnLeftPressed();}
		if (RaycastInteraccion_script.BrillaCuadro)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaCuadro == false)
		{
			renderer.material = MatNormal;
		}
		
		if(RaycastInteraccion_script.MirarCuadro == true)
		{
			// Spawns a new Fade on every frame that MirarCuadro holds.
			Instantiate(Fade,transform.position, Quaternion.identity);
			AgarrarCuadro = true;
		}
		if(AgarrarCuadro == true)
		{
			renderer.material = MatBrillo;
			// Queued anew each frame while the flag is set; at 60 fps, 200 frames is about 3.3 s.
			Invoke("Salir" ,200*Time.deltaTime);
		}
	}
	void Salir()
	{
		Application.LoadLevel(8);
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaCuadro) 
		{
			renderer.material = MatBrillo;
			Invoke("Salir" ,200*Time.deltaTime);
		}
	}
}
