/*
 * Handles the last slab of the ordered tomb puzzle, which rises only after
 * Tumba5_script.Interactuar5 is true. When its own flag is true, it also plays Tumba_Abrirse on
 * TapaTumba besides lifting the slab. Like the others, a wrong-order attempt clears all six static
 * flags and returns every slab to its lowered state.
 */
using UnityEngine;

public class Tumba6_script : MonoBehaviour {
	public static bool Interactuar6;
	public GameObject Icono;
	public GameObject TapaTumba;
	public GameObject Anim;
	public Material MatNormal;
	public Material MatBrillo;
	// Use this for initialization
	void Start () {
		Interactuar6 = false;
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update () {
		float Brillar = Mathf.PingPong(Time.time*6 , 2);
		if(Input.GetButtonDown("Fire1"))
		{
			OnLeftPressed();
		}
		if(RaycastInteraccion_script.BrillaTumba6)
		{
			renderer.material.Lerp(MatBrillo, MatNormal,Brillar);
		}
		if(!RaycastInteraccion_script.BrillaTumba6)
		{
			renderer.material = MatNormal;
		}
		if(RaycastInteraccion_script.MoverTumba6 && InteractuarPoder_script.PuedeInteractuar)
		{						
			if(Tumba5_script.Interactuar5){Interactuar6 = true;}
			if(!Tumba5_script.Interactuar5){
				Tumba1_script.Interactuar1 = false;
				Tumba2_script.Interactuar2 = false;
				Tumba3_script.Interactuar3 = false;
				Tumba4_script.Interactuar4 = false;
				Tumba5_script.Interactuar5 = false;
				Interactuar6 = false;
			}
		}
		if(!Interactuar6)
		{
			Icono.SetActive(true);
			Anim.animation.Play("Tumba_Cae");
			gameObject.collider.enabled = true;
		}
		// TapaTumba's animation is started on every frame the flag holds, just like the slab's own
		// Tumba_Levanta.
		if(Interactuar6)
		{
			TapaTumba.animation.Play("Tumba_Abrirse");
			Icono.SetActive(false);
			Anim.animation.Play("Tumba_Levanta");
			gameObject.collider.enabled = false;
		}
	}
	void OnLeftPressed(){
		if(RaycastInteraccion_script.BrillaTumba6)
		{
			audio.Play();
			// TapaTumba's sound plays on any press while this slab glows, before the order check,
			// so it is heard even when the attempt resets the puzzle.
			TapaTumba.audio.Play();
			if(Tumba5_script.Interactuar5){Interactuar6 = true;}
			if(!Tumba5_script.Interactuar5){
				Tumba1_script.Interactuar1 = false;
				Tumba2_script.Interactuar2 = false;
				Tumba3_script.Interactuar3 = false;
				Tumba4_script.Interactuar4 = false;
				Tumba5_script.Interactuar5 = false;
				Interactuar6 = false;
			}
		}
	}
}
