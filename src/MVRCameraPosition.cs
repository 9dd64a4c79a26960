/*
 * Each frame places this object 20% of the way from SitioCamara toward Sitio.
 */
using UnityEngine;

public class MVRCameraPosition : MonoBehaviour
{
	
	public Transform Sitio;
	
	public Transform SitioCamara;
	
	void Start ()
	{
		

	}
	
	void Update ()
	{
		
		transform.position = Vector3.Lerp (SitioCamara.position, Sitio.position, 0.2f);

	}
}
