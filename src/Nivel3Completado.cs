/*
 * On start, raises the saved Avanzar progress to 3 if it is lower.
 */
using UnityEngine;

public class Nivel3Completado : MonoBehaviour {
	
	
	void Start () {
		
		if (PlayerPrefs.GetFloat("Avanzar") <= 3)
		{
			PlayerPrefs.SetFloat("Avanzar",3);
		}
		
	}
	
	void Update () {
		
	}
	
}
