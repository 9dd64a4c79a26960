using UnityEngine;

public class DosTres_script : MonoBehaviour {

	/// <summary>
	/// Static, so the 2D or 3D choice survives into scene 4.
	/// </summary>
	static public bool DosDe;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// GetKey fires every frame while the key is held. On Android this is the back button.
	if(Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
	void OnMouseDown ()
	{
		// Objects tagged neither 2D nor 3D do nothing when clicked.
		if(gameObject.tag == "2D")
		{
			DosDe = true;
		Application.LoadLevel(4);
		}
		if(gameObject.tag == "3D")
		{
			DosDe = false;
		Application.LoadLevel(4);
		}
	}
}
