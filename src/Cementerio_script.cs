using UnityEngine;

public class Cementerio_script : MonoBehaviour {

	public GameObject Cementerioo;
	public GameObject Cementeria;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Swaps the two objects. Nothing restores them, so this happens once per scene load.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			Cementerioo.SetActive(false);
			Cementeria.SetActive(true);
		}
	}
}
