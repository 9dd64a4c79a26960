/*
 * Holds a Linterna reference; its Start and Update are empty.
 */
using UnityEngine;

public class LlevarLinterna : MonoBehaviour {
	
	public GameObject Linterna;
	
	void Start () {
		

	}
	
	void Update () {
	
		
		
	}
	
}
