/*
 * On start, raises the saved Avanzar progress to 8 if it is lower.
 */
using UnityEngine;

public class Nivel8Completado : MonoBehaviour {
	
	
	void Start () {
		
		if (PlayerPrefs.GetFloat("Avanzar") <= 8)
		{
			PlayerPrefs.SetFloat("Avanzar",8);
		}
		
	}
	
	void Update () {
		
	}
	
}
