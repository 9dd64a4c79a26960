using UnityEngine;

public class InstantiatePlayer_script : MonoBehaviour 
{
public GameObject DosD;
public GameObject TresD;
	
	/// <summary>
	/// A static flag; other scripts switch it off and it stays off until the class reloads.
	/// </summary>
	public static bool PuedePausar = true;

	
	// Use this for initialization
	void Start () 
	{
		// The player chosen in DosTres_script (2D or 3D) appears where this object stands.
		Instantiate(DosTres_script.DosDe ? DosD : TresD, transform.position, transform.rotation);
	}
	
	// Update is called once per frame
	void Update () 
	{

        
    }
}
