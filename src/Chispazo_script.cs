using UnityEngine;

public class Chispazo_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A new random orientation every frame gives the flicker.
		transform.rotation = Random.rotation;
	}
}
