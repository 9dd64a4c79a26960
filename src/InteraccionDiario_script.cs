/*
 * Diary that pulses while BrillaDiario is set. A press sets the static Cogido and loads scene 29
 * after a delay.
 */
using UnityEngine;

public class InteraccionDiario_script : MonoBehaviour {
	public GameObject Icono;
	public static bool Cogido;
	public Material MatNormal;
	public Material MatBrillo;
	
	// Use this for initialization
	void Start () {
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update () {
		float PulsingFactor = Mathf.PingPong(Time.time * 6, 2);
		
		if(Input.GetButtonDown("Fire1")){
			OnLeftPressed();}
		if (RaycastInteraccion_script.BrillaDiario)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaDiario == false)
		{
			renderer.material = MatNormal;
		}
	}
	void Carga()
	{
		Application.LoadLevel (29);
	}
	void OnLeftPressed(){
		
		if (RaycastInteraccion_script.BrillaDiario) 
		{
			Cogido = true;
			// At 60 fps, 50 frames is about 0.83 s.
			Invoke("Carga" ,50*Time.deltaTime);
		}
		
	}
}
