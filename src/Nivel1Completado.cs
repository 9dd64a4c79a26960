/*
 * On start, raises the saved Avanzar progress to 1 if it is lower.
 */
using UnityEngine;

public class Nivel1Completado : MonoBehaviour {
	
	
	void Start () {
		
		if (PlayerPrefs.GetFloat("Avanzar") <= 1)
		{
			PlayerPrefs.SetFloat("Avanzar",1);
		}
		
	}
	
	void Update () {
		
	}
	
}
