/*
 * Drives the first of six tomb slabs in an ordered puzzle. Interactuar1 has no prerequisite and
 * becomes true on a press while BrillaTumba1 is set, or when the raycast move flag holds together
 * with PuedeInteractuar. Once it is true, the slab rises, hides its icon and turns its collider
 * off, and Tumba2_script reads the flag as the first step.
 */
using UnityEngine;

public class Tumba1_script : MonoBehaviour {
	public static bool Interactuar1;
	public GameObject Icono;
	public GameObject Anim;
	public Material MatNormal;
	public Material MatBrillo;
	// Use this for initialization
	void Start () {
		Interactuar1 = false;
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update () {
		// Rises from 0 to 2 and back, one cycle every 0.67 s.
		float Brillar = Mathf.PingPong(Time.time*6 , 2);
		if(Input.GetButtonDown("Fire1"))
		{
			OnLeftPressed();
		}
		if(RaycastInteraccion_script.BrillaTumba1)
		{
			renderer.material.Lerp(MatBrillo, MatNormal,Brillar);
		}
		if(!RaycastInteraccion_script.BrillaTumba1)
		{
			renderer.material = MatNormal;
		}
		if(RaycastInteraccion_script.MoverTumba1 && InteractuarPoder_script.PuedeInteractuar)
		{
				Interactuar1 = true;		
		}
		if(!Interactuar1)
		{
			Icono.SetActive(true);
			Anim.animation.Play("Tumba_Cae");
			gameObject.collider.enabled = true;
		}
		if(Interactuar1)
		{
			Icono.SetActive(false);
			Anim.animation.Play("Tumba_Levanta");
			gameObject.collider.enabled = false;
		}
	}
	void OnLeftPressed(){
		if(RaycastInteraccion_script.BrillaTumba1)
		{
			audio.Play();
			Interactuar1 = true;
		}
	}
}
