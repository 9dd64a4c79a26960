/*
 * On start, raises the saved Avanzar progress to 5 if it is lower.
 */
using UnityEngine;

public class Nivel5Completado : MonoBehaviour {
	
	
	void Start () {
		
		if (PlayerPrefs.GetFloat("Avanzar") <= 5)
		{
			PlayerPrefs.SetFloat("Avanzar",5);
		}
		
	}
	
	void Update () {
		
	}
	
}
