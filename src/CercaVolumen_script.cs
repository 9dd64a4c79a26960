/*
 * Sets this object's audio minDistance each frame from its distance to Jugador. Later checks
 * override earlier ones, so 4.5 units ends at 1, and 2 to 3 units keeps the last value.
 */
using UnityEngine;

public class CercaVolumen_script : MonoBehaviour {

	public Transform Jugador;
	static public float distance;
	void Update () 
	{
		distance = Vector3.Distance(transform.position,Jugador.transform.position);
		
		if(distance <= 2)
		{
			audio.minDistance = 2;
		}
		
		
		if(distance >= 3)
		{
			audio.minDistance = 1.5f;
		}
		if(distance >= 4)
		{
			audio.minDistance = 1;
		}
		if(distance >= 5)
		{
			audio.minDistance = .5f;
		}
		if(distance >= 6)
		{
			audio.minDistance = 0;
		}
	}
}
