using UnityEngine;

public class ColgaoCerca_script : MonoBehaviour {

	public GameObject Colgao;
	public GameObject Audio;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			// Each entry spawns another audio copy; the collider is not disabled here.
			Instantiate(Audio, transform.position, Quaternion.identity);
			Colgao.animation.Play("CercaColgao");
		}
	}
}
