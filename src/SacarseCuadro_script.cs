/*
 * Moves this object between a picture's transform and the camera. It stays near the picture until
 * a delayed call flips Empieza, then slides toward a point that drops further below the camera
 * every frame.
 */
using UnityEngine;

public class SacarseCuadro_script : MonoBehaviour {
	public Transform cuadro;
	public Transform camera;
	float QuitarseCuadro;
	public static bool Empieza;
	// Use this for initialization
	void Start () {
		Empieza = false;
		Invoke("Ya", 10 * Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update () {
		if (Empieza == false) {
			// Each frame the lerp starts from cuadro, not from this object's current position, so
			// the object holds at 5% of the way toward the camera.
			transform.position = Vector3.Lerp(cuadro.position, 
			                                  camera.position, 
			                                  0.05f);
			transform.rotation = Quaternion.Lerp (cuadro.rotation,
			                                      camera.rotation, 
			                                      Time.time * 0.05f);
		}
		if (Empieza == true) {
			QuitarseCuadro ++;
			transform.position = Vector3.Lerp(cuadro.position, 
			                                  new Vector3(camera.position.x, camera.position.y - QuitarseCuadro * 0.3f, camera.position.z), 
			                                  0.05f);
			transform.rotation = Quaternion.Lerp (cuadro.rotation,
			                                      camera.rotation, 
			                                      Time.time * 0.5f);
		}
	}
	void Ya () {
		Empieza = true;
	}
}
