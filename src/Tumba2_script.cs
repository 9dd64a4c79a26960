/*
 * Handles the second slab of the ordered tomb puzzle, with the same glow, icon, animation and
 * collider handling as the first, but it can only rise after Tumba1_script.Interactuar1 is true. A
 * press while it glows, or the raycast move flag with PuedeInteractuar, checks that prerequisite.
 * If it is met, Interactuar2 becomes true; otherwise all six slabs' flags are cleared, so every
 * raised slab falls again on its next Update.
 */
using UnityEngine;

public class Tumba2_script : MonoBehaviour {
	public static bool Interactuar2;
	public GameObject Icono;
	public GameObject Anim;
	public Material MatNormal;
	public Material MatBrillo;
	// Use this for initialization
	void Start () {
		Interactuar2 = false;
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update () {
		float Brillar = Mathf.PingPong(Time.time*6 , 2);
		if(Input.GetButtonDown("Fire1"))
		{
			OnLeftPressed();
		}
		if(RaycastInteraccion_script.BrillaTumba2)
		{
			renderer.material.Lerp(MatBrillo, MatNormal,Brillar);
		}
		if(!RaycastInteraccion_script.BrillaTumba2)
		{
			renderer.material = MatNormal;
		}
		if(RaycastInteraccion_script.MoverTumba2 && InteractuarPoder_script.PuedeInteractuar)
		{			
			if(Tumba1_script.Interactuar1){Interactuar2 = true;}
			if(!Tumba1_script.Interactuar1){
				Tumba1_script.Interactuar1 = false;
				Interactuar2 = false;
				Tumba3_script.Interactuar3 = false;
				Tumba4_script.Interactuar4 = false;
				Tumba5_script.Interactuar5 = false;
				Tumba6_script.Interactuar6 = false;
			}
				
		}
		// The animation and collider state are reapplied every frame from the flag, so when
		// another tomb script clears the flag, this slab lowers without any call into it.
		if(!Interactuar2)
		{
			Icono.SetActive(true);
			Anim.animation.Play("Tumba_Cae");
			gameObject.collider.enabled = true;
		}
		if(Interactuar2)
		{
			Icono.SetActive(false);
			Anim.animation.Play("Tumba_Levanta");
			gameObject.collider.enabled = false;
		}
	}
	void OnLeftPressed(){
		if(RaycastInteraccion_script.BrillaTumba2)
		{
			audio.Play();
			if(Tumba1_script.Interactuar1){Interactuar2 = true;}
			if(!Tumba1_script.Interactuar1){
				Tumba1_script.Interactuar1 = false;
				Interactuar2 = false;
				Tumba3_script.Interactuar3 = false;
				Tumba4_script.Interactuar4 = false;
				Tumba5_script.Interactuar5 = false;
				Tumba6_script.Interactuar6 = false;
			}
		}
	}
}
