using UnityEngine;

/// <summary>
/// Has no behaviour; attaching it changes nothing.
/// </summary>
public class iOSPartidaGuardada_script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {


	}

}
