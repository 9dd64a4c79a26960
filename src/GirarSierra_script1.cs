using UnityEngine;

public class GirarSierra_script1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Indexing the clip by name requires an animation component holding "Trampas_Sierra2".
	animation["Trampas_Sierra2"].speed = 0.8f;
	transform.Rotate(Vector3.down * Time.deltaTime*300);
	}
}
