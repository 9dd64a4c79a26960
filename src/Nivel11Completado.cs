/*
 * On start, sets the saved Avanzar progress to 11 without comparing.
 */
using UnityEngine;

public class Nivel11Completado : MonoBehaviour {
	
	
	void Start () {
		
			PlayerPrefs.SetFloat("Avanzar",11);	
		
	}
	
	void Update () {
		
	}
	
}
