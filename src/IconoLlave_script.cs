/*
 * Each frame, this icon is scaled by the camera-to-cono distance and turned to face the camera.
 */
using UnityEngine;

public class IconoLlave_script : MonoBehaviour {
	public Transform camera;
	public GameObject Icono;
	public Transform cono;
	
	// Update is called once per frame
	void Update ()
	{
		float distance = Vector3.Distance(camera.transform.position, cono.transform.position);
		// Each axis scales by 0.7 per unit of distance, so at 2 units every axis is 1.4.
		transform.localScale = new Vector3((0.35f*(distance*2)),(0.35f*(distance*2)),(0.35f*(distance*2)));

		transform.LookAt(camera);
	}
}
