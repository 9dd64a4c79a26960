/*
 * Handles the fourth slab of the ordered tomb puzzle, built like the others. It glows each frame
 * while the raycast flag BrillaTumba4 is set. Its static Interactuar4 raises the slab only if
 * Tumba3_script.Interactuar3 is true; otherwise all six flags are cleared.
 */
using UnityEngine;

public class Tumba4_script : MonoBehaviour {
	public static bool Interactuar4;
	public GameObject Icono;
	public GameObject Anim;
	public Material MatNormal;
	public Material MatBrillo;
	// Use this for initialization
	void Start () {
		Interactuar4 = false;
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update () {
		// Time.time*6 makes PingPong climb from 0 to 2 and back, one cycle per 4/6 ≈ 0.67 s. At 0
		// the Lerp below yields MatBrillo, and at 1 it yields MatNormal.
		float Brillar = Mathf.PingPong(Time.time*6 , 2);
		if(Input.GetButtonDown("Fire1"))
		{
			OnLeftPressed();
		}
		if(RaycastInteraccion_script.BrillaTumba4)
		{
			renderer.material.Lerp(MatBrillo, MatNormal,Brillar);
		}
		if(!RaycastInteraccion_script.BrillaTumba4)
		{
			renderer.material = MatNormal;
		}
		if(RaycastInteraccion_script.MoverTumba4 && InteractuarPoder_script.PuedeInteractuar)
		{						
			if(Tumba3_script.Interactuar3){Interactuar4 = true;}
			if(!Tumba3_script.Interactuar3){
				Tumba1_script.Interactuar1 = false;
				Tumba2_script.Interactuar2 = false;
				Tumba3_script.Interactuar3 = false;
				Interactuar4 = false;
				Tumba5_script.Interactuar5 = false;
				Tumba6_script.Interactuar6 = false;
			}
		}
		if(!Interactuar4)
		{
			Icono.SetActive(true);
			Anim.animation.Play("Tumba_Cae");
			gameObject.collider.enabled = true;
		}
		if(Interactuar4)
		{
			Icono.SetActive(false);
			Anim.animation.Play("Tumba_Levanta");
			gameObject.collider.enabled = false;
		}
	}
	/// <summary>
	/// Called both from the MVRInput left-button delegate and from Fire1 in Update. The audio plays
	/// on every press while the slab glows, whether or not the order is right.
	/// </summary>
	void OnLeftPressed(){
		if(RaycastInteraccion_script.BrillaTumba4)
		{
			audio.Play();
			if(Tumba3_script.Interactuar3){Interactuar4 = true;}
			if(!Tumba3_script.Interactuar3){
				Tumba1_script.Interactuar1 = false;
				Tumba2_script.Interactuar2 = false;
				Tumba3_script.Interactuar3 = false;
				Interactuar4 = false;
				Tumba5_script.Interactuar5 = false;
				Tumba6_script.Interactuar6 = false;
			}
		}
	}
}
