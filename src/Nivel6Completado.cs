/*
 * On start, raises the saved Avanzar progress to 6 if it is lower.
 */
using UnityEngine;

public class Nivel6Completado : MonoBehaviour {
	
	
	void Start () {
		
		if (PlayerPrefs.GetFloat("Avanzar") <= 6)
		{
			PlayerPrefs.SetFloat("Avanzar",6);
		}
		
	}
	
	void Update () {
		
	}
	
}
