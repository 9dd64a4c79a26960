/*
 * When an object tagged Player enters this object's trigger, it puts a set of scene objects back
 * into one fixed layout. Thirteen A objects are hidden and three B objects are shown. Of the
 * fourteen L objects, only L13 gets the Encendido material and the rest get Apagado. Start and
 * Update are empty, so the trigger is the only thing that acts.
 */
using UnityEngine;

public class PuzzleReiniciar_script : MonoBehaviour {

	public GameObject A1; 
	public GameObject A2;
	public GameObject A3;
	public GameObject A4;
	public GameObject A5;
	public GameObject A6;
	public GameObject A7;
	public GameObject A8;
	public GameObject A9;
	public GameObject A10;
	public GameObject A11;
	public GameObject A12;
	public GameObject A13;

	public GameObject B1; 
	public GameObject B2;
	public GameObject B3;

	public GameObject L1; 
	public GameObject L2;
	public GameObject L3; 
	public GameObject L4;
	public GameObject L5;
	public GameObject L6;
	public GameObject L7; 
	public GameObject L8;
	public GameObject L9; 
	public GameObject L10;
	public GameObject L11;
	public GameObject L12;
	public GameObject L13;
	public GameObject L14;

	public Material Encendido;
	public Material Apagado;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Colliders without the Player tag are ignored. Entering again repeats the same assignments,
	/// so the layout comes out the same however often this fires.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.tag=="Player")
		{
			A1.SetActive(false);
			A2.SetActive(false);
			A3.SetActive(false);
			A4.SetActive(false);
			A5.SetActive(false);
			A6.SetActive(false);
			A7.SetActive(false);
			A8.SetActive(false);
			A9.SetActive(false);
			A10.SetActive(false);
			A11.SetActive(false);
			A12.SetActive(false);
			A13.SetActive(false);
			B1.SetActive(true);
			B2.SetActive(true);
			B3.SetActive(true);
			L14.renderer.material = Apagado;
			L1.renderer.material = Apagado;
			L2.renderer.material = Apagado;
			L3.renderer.material = Apagado;
			L4.renderer.material = Apagado;
			L5.renderer.material = Apagado;
			L6.renderer.material = Apagado;
			L7.renderer.material = Apagado;
			L8.renderer.material = Apagado;
			L9.renderer.material = Apagado;
			L10.renderer.material = Apagado;
			L11.renderer.material = Apagado;
			L12.renderer.material = Apagado;
			L13.renderer.material = Encendido;
		}
	}
}
