using UnityEngine;

public class GameTitle_script1 : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
		// Quits the application three seconds after this object starts.
		Invoke("LoadNextLevel",3f);

	}
	void LoadNextLevel ()
	{
		Application.Quit();
	}
	
}
