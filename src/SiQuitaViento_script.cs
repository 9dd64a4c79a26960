using UnityEngine;

public class SiQuitaViento_script : MonoBehaviour {
	
	/// <summary>
	/// Static flag, true only while the player stands inside this trigger; VolumenViento_script
	/// reads it on exit.
	/// </summary>
	public static bool SiQuitaViento;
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
			// Only the Player tag counts, so other colliders never change the flag.
			if(other.tag == "Player")
			{
			SiQuitaViento = true;
			}
		}
	void OnTriggerExit(Collider other)
		{
			if(other.tag == "Player")
			{
			SiQuitaViento = false;
			}
		}
}
