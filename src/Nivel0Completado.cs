/*
 * On start, sets the saved Avanzar value to 0 if it is 0 or lower.
 */
using UnityEngine;

public class Nivel0Completado : MonoBehaviour {
	
	
	void Start () {
		
		if (PlayerPrefs.GetFloat("Avanzar") <= 0)
		{
			PlayerPrefs.SetFloat("Avanzar",0);
		}
		
	}
	
	void Update () {
		
	}
	
}
