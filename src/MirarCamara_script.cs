/*
 * Each frame, scales this object in proportion to the distance from camera to cono, caps the scale
 * at 3 and turns the object to face camera. The distance is kept in a static field.
 */
using UnityEngine;

public class MirarCamara_script : MonoBehaviour {

	public Transform camera;
	public GameObject Icono;
	public Transform cono;
	
	public static float distance;
	
	void Update () {
		
		distance = Vector3.Distance(camera.transform.position, cono.transform.position);
		
		// Scale is 0.7 × distance: 2 units gives 1.4, and 5 units gives 3.5, which is then clamped
		// to 3.
		transform.localScale = new Vector3(0.35f* (distance * 2), 0.35f*(distance * 2), 0.35f*(distance * 2));
		
		if(transform.localScale.x >= 3)
			
		{
			transform.localScale = new Vector3(3f,3f,3f);
		}
		
		transform.LookAt(camera);
	
	}

}
