using UnityEngine;

public class MovJoystick_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Turns up to 150 degrees per second on the Horizontal2 axis; Vector3.down makes a
		// positive input turn left.
		transform.Rotate(Vector3.down * Input.GetAxis("Horizontal2") * 150.0f * Time.deltaTime);
	}
}
