/*
 * Picture that pulses while BrillaCuadro is set and loads scene 4 after a delay. Either a press
 * while highlighted or the MirarCuadro flag triggers the exit. AgarrarCuadro is static, so Start
 * clears it.
 */
using UnityEngine;

public class InteraccionCuadro_script : MonoBehaviour {
	public static bool AgarrarCuadro = false;
	public Material MatNormal;
	public Material MatBrillo;
	public GameObject Fade;
	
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
		
		// Spawns a new Fade on every frame that MirarCuadro stays true.
		if(RaycastInteraccion_script.MirarCuadro == true)
		{
			AgarrarCuadro = true;
			Instantiate(Fade,transform.position, Quaternion.identity);
		}
		if(AgarrarCuadro == true)
		{
			renderer.material = MatBrillo;
			// Runs each frame while the flag holds, so Salir is queued again and again; the first
			// call to fire loads the scene.
			Invoke("Salir" ,200*Time.deltaTime);
			}
	}
	void Salir()
	{
		Application.LoadLevel(4);
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaCuadro) 
		{
			renderer.material = MatBrillo;
			Invoke("Salir" ,200*Time.deltaTime);
			
		}
	}
}
