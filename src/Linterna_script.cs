/*
 * Each frame places this object 0.8 units above Player and turns it toward Orientacion by a 4 ×
 * deltaTime share of the remaining rotation, so it trails the target smoothly.
 */
using UnityEngine;

public class Linterna_script : MonoBehaviour {
	
	public GameObject  Player;	
	
	public GameObject Orientacion;
	
	void Start () {
		

	}
	
	void Update () {
	
		transform.position = new Vector3 (Player.transform.position.x, Player.transform.position.y + 0.8f, Player.transform.position.z);
		
		transform.rotation = Quaternion.Lerp(transform.rotation, Orientacion.transform.rotation, 4 * Time.deltaTime);
		
	}
}
