/*
 * Steps this object's audio minDistance by distance to Jugador: 2 within 2 units, 1 from 3 units,
 * 0 from 4 units; between 2 and 3 nothing changes.
 */
using UnityEngine;

public class CercaVolumen_script1 : MonoBehaviour {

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
			audio.minDistance = 1f;
		}
		if(distance >= 4)
		{
			audio.minDistance = 0;
		}
	}
}
