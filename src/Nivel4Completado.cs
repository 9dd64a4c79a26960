/*
 * On start, raises the saved Avanzar progress to 4 if it is lower.
 */
using UnityEngine;

public class Nivel4Completado : MonoBehaviour {
	
	
	void Start () {
		
		if (PlayerPrefs.GetFloat("Avanzar") <= 4)
		{
			PlayerPrefs.SetFloat("Avanzar",4);
		}
		
	}
	
	void Update () {
		
	}
	
}
