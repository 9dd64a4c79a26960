using UnityEngine;

public class SiQuitarExterior_script : MonoBehaviour {

	/// <summary>
	/// Static, so it is shared by every instance and survives scene loads until a trigger sets it
	/// again.
	/// </summary>
	public static bool SiQuitaExterior;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {
	if(other.tag == "Player")
	{
	SiQuitaExterior = true;
	}
	}

	void OnTriggerExit(Collider other) {
		if(other.tag == "Player")
		{
	SiQuitaExterior = false;
		}
	}
}
