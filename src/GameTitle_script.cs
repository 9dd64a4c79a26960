using UnityEngine;

public class GameTitle_script : MonoBehaviour {



	// Use this for initialization
	void Start () {



	
	}
	
	// Update is called once per frame
	void Update () {

		// Any key or button press leaves the title screen.
		if (Input.anyKeyDown)
        {
            Application.LoadLevel("PlayOptions");
        }

		
	}
}
