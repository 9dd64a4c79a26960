/*
 * Handles the third slab of the ordered tomb puzzle. It follows the same per-frame glow, icon,
 * animation and collider pattern, and it rises only when Tumba2_script.Interactuar2 is already
 * true. A wrong-order attempt, whether a press while it glows or the raycast move flag, resets all
 * six static flags.
 */
using UnityEngine;

public class Tumba3_script : MonoBehaviour {
	public static bool Interactuar3;
	public GameObject Anim;
	public GameObject Icono;
	public Material MatNormal;
	public Material MatBrillo;
	// Use this for initialization
	void Start () {
		Interactuar3 = false;
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}

	// Update is called once per frame
	void Update () {
		float Brillar = Mathf.PingPong(Time.time*6 , 2);
		if(Input.GetButtonDown("Fire1"))
		{
			OnLeftPressed();
		}
		if(RaycastInteraccion_script.BrillaTumba3)
		{
			renderer.material.Lerp(MatBrillo, MatNormal,Brillar);
		}
		if(!RaycastInteraccion_script.BrillaTumba3)
		{
			renderer.material = MatNormal;
		}
		if(RaycastInteraccion_script.MoverTumba3 && InteractuarPoder_script.PuedeInteractuar)
		{						
			if(Tumba2_script.Interactuar2){Interactuar3 = true;}
			// Example: if only slab 1 is raised, an attempt here finds Interactuar2 false and also
			// clears Interactuar1, so the player must start again from slab 1.
			if(!Tumba2_script.Interactuar2){
				Tumba1_script.Interactuar1 = false;
				Tumba2_script.Interactuar2 = false;
				Interactuar3 = false;
				Tumba4_script.Interactuar4 = false;
				Tumba5_script.Interactuar5 = false;
				Tumba6_script.Interactuar6 = false;
			}
		}
		if(!Interactuar3)
		{
			Icono.SetActive(true);
			Anim.animation.Play("Tumba_Cae");
			gameObject.collider.enabled = true;
		}
		if(Interactuar3)
		{
			Icono.SetActive(false);
			Anim.animation.Play("Tumba_Levanta");
			gameObject.collider.enabled = false;
		}
	}
	void OnLeftPressed(){
		if(RaycastInteraccion_script.BrillaTumba3)
		{
			audio.Play();
			if(Tumba2_script.Interactuar2){Interactuar3 = true;}
			if(!Tumba2_script.Interactuar2){
				Tumba1_script.Interactuar1 = false;
				Tumba2_script.Interactuar2 = false;
				Interactuar3 = false;
				Tumba4_script.Interactuar4 = false;
				Tumba5_script.Interactuar5 = false;
				Tumba6_script.Interactuar6 = false;
			}
		}
	}
}
