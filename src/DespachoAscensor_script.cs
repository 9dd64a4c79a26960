using UnityEngine;

public class DespachoAscensor_script : MonoBehaviour {

	public GameObject Ascensor;
	public GameObject Puerta;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The lift is destroyed for good and the door appears, so this cannot be undone within the
	/// scene.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if(other.tag == "Player")
		{
			Destroy(Ascensor);
			Puerta.SetActive(true);
		}
	}
}
