/*
 * On start, raises the saved Avanzar progress to 7 if it is lower.
 */
using UnityEngine;

public class Nivel7Completado : MonoBehaviour {
	
	
	void Start () {
		
		if (PlayerPrefs.GetFloat("Avanzar") <= 7)
		{
			PlayerPrefs.SetFloat("Avanzar",7);
		}
		
	}
	
	void Update () {
		
	}
	
}
