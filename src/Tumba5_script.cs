/*
 * Handles the fifth slab of the ordered tomb puzzle. It mirrors the other slab scripts and accepts
 * the move only when Tumba4_script.Interactuar4 is true. Its Start resets the static Interactuar5,
 * so the flag begins false each time this instance starts.
 */
using UnityEngine;

public class Tumba5_script : MonoBehaviour {
	public static bool Interactuar5;
	public GameObject Icono;
	public GameObject Anim;
	public Material MatNormal;
	public Material MatBrillo;
	// Use this for initialization
	void Start () {
		Interactuar5 = false;
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update () {
		float Brillar = Mathf.PingPong(Time.time*6 , 2);
		if(Input.GetButtonDown("Fire1"))
		{
			OnLeftPressed();
		}
		if(RaycastInteraccion_script.BrillaTumba5)
		{
			renderer.material.Lerp(MatBrillo, MatNormal,Brillar);
		}
		if(!RaycastInteraccion_script.BrillaTumba5)
		{
			renderer.material = MatNormal;
		}
		// The raycast path is checked every frame, so while MoverTumba5 and PuedeInteractuar stay
		// true, the prerequisite is tested again on each frame rather than once.
		if(RaycastInteraccion_script.MoverTumba5 && InteractuarPoder_script.PuedeInteractuar)
		{						
			if(Tumba4_script.Interactuar4){Interactuar5 = true;}
			if(!Tumba4_script.Interactuar4){
				Tumba1_script.Interactuar1 = false;
				Tumba2_script.Interactuar2 = false;
				Tumba3_script.Interactuar3 = false;
				Tumba4_script.Interactuar4 = false;
				Interactuar5 = false;
				Tumba6_script.Interactuar6 = false;
			}
		}
		// The two blocks are exclusive, so exactly one animation is played per frame, and the
		// collider is on only while the slab is down.
		if(!Interactuar5)
		{
			Icono.SetActive(true);
			Anim.animation.Play("Tumba_Cae");
			gameObject.collider.enabled = true;
		}
		if(Interactuar5)
		{
			Icono.SetActive(false);
			Anim.animation.Play("Tumba_Levanta");
			gameObject.collider.enabled = false;
		}
	}
	void OnLeftPressed(){
		if(RaycastInteraccion_script.BrillaTumba5)
		{
			audio.Play();
			if(Tumba4_script.Interactuar4){Interactuar5 = true;}
			if(!Tumba4_script.Interactuar4){
				Tumba1_script.Interactuar1 = false;
				Tumba2_script.Interactuar2 = false;
				Tumba3_script.Interactuar3 = false;
				Tumba4_script.Interactuar4 = false;
				Interactuar5 = false;
				Tumba6_script.Interactuar6 = false;
			}
		}
	}
}
