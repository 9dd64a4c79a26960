/*
 * A left-button or Fire1 press destroys Icono, but only while a Player-tagged collider is inside
 * this trigger and RaycastInteraccion_script.PuedeAbrir is true.
 */
using UnityEngine;

public class QuitarInteraccion_script : MonoBehaviour {
	/// <summary>
	/// Static, so it is shared by every instance.
	/// </summary>
	public static bool Quita;
	public GameObject Icono;
	void Start () {
		Quita = false;
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	void OnDestroy () {
		MVRInput.leftButton.RemovePressedDelegate(OnLeftPressed);
	}
	void Update () {
		if(Input.GetButtonDown("Fire1"))
		{
			OnLeftPressed();
		}
	}
	void OnTriggerEnter(Collider other){
		if(other.tag=="Player"){
			Quita=true;
		}
	}
	void OnTriggerExit(Collider other){
		if(other.tag=="Player"){
			Quita=false;
		}
	}
	void OnLeftPressed(){
		if(Quita && RaycastInteraccion_script.PuedeAbrir)
		{
				Destroy(Icono);
		}
	}
}
