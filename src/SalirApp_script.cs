using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class SalirApp_script : MonoBehaviour {
	
	/// <summary>
	/// Other scripts clear this flag to block Escape from leaving to scene 0.
	/// </summary>
	public static bool PuedePausar = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true every frame the key is held, not only on the first frame it is pressed.
		if (Input.GetKey (KeyCode.Escape) && PuedePausar == true) {
			Application.LoadLevel(0);
		}
	}
}
