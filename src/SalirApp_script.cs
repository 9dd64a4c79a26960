using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class SalirApp_script : MonoBehaviour {
	
	/// <summary>
	/// Not read here: Escape obeys InstantiatePlayer_script.PuedePausar, which other scripts clear.
	/// </summary>
	public static bool PuedePausar = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true every frame the key is held, not only on the first frame it is pressed.
		if (Input.GetKey (KeyCode.Escape) && InstantiatePlayer_script.PuedePausar == true) {
			Application.LoadLevel(0);
		}
	}
}
