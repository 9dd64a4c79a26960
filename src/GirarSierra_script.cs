using UnityEngine;

public class GirarSierra_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Indexing the clip by name requires an animation component holding "Trampa_Sierra".
	animation["Trampa_Sierra"].speed = 0.8f;
	transform.Rotate(Vector3.down * Time.deltaTime*300);

	}
}
