/*
 * On start, raises the saved Avanzar progress to 9 if it is lower.
 */
using UnityEngine;

public class Nivel9Completado : MonoBehaviour {
	
	
	void Start () {
		
		if (PlayerPrefs.GetFloat("Avanzar") <= 9)
		{
			PlayerPrefs.SetFloat("Avanzar",9);
		}
		
	}
	
	void Update () {
		
	}
	
}
