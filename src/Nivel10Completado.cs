/*
 * On start, raises the saved Avanzar progress to 10 if it is lower.
 */
using UnityEngine;

public class Nivel10Completado : MonoBehaviour {
	
	
	void Start () {
		
		if (PlayerPrefs.GetFloat("Avanzar") <= 10)
		{
			PlayerPrefs.SetFloat("Avanzar",10);
		}
		
	}
	
	void Update () {
		
	}
	
}
