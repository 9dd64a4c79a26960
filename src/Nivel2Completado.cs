/*
 * On start, raises the saved Avanzar progress to 2 if it is lower.
 */
using UnityEngine;

public class Nivel2Completado : MonoBehaviour {
	
	
	void Start () {
		
		if (PlayerPrefs.GetFloat("Avanzar") <= 2)
		{
			PlayerPrefs.SetFloat("Avanzar",2);
		}
		
	}
	
	void Update () {
		
	}
	
}
