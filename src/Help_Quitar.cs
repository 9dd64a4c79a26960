using UnityEngine;

public class Help_Quitar : MonoBehaviour {

	public GameObject ParaQuitar;
	public GameObject ParaQuitar2;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

	
	}

	void OnTriggerEnter(Collider other) 
	{
	if(other.tag == "Player")
	{
	// Destroys both targets and this trigger itself, so it runs only once.
	Destroy(ParaQuitar);
	Destroy(ParaQuitar2);
	Destroy(gameObject);

	}

	}
}
