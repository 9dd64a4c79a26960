using UnityEngine;

public class AnimJack_script : MonoBehaviour {

	public Transform Jugador;
	public float Velocidad = 1f;
	public static bool Anda;
	public static float Cerca = 0.5f;
	
	// Update is called once per frame
	void Update () {
		if(Anda)
		{
			// Jack camina hacia el jugador y se para a la distancia Cerca
			float distancia = Vector3.Distance(transform.position, Jugador.position);
			if(distancia > Cerca)
			{
				float paso = Velocidad * Time.deltaTime;
				if(paso > distancia - Cerca)
				{
					paso = distancia - Cerca;
				}
				transform.position = Vector3.MoveTowards(transform.position, Jugador.position, paso);
			}
		}
	}
}
