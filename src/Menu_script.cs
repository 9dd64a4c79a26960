/*
 * Handles mouse clicks on menu items and picks the action from this object's name. NewGame loads
 * scene 2, and Credits and Back load scenes by name. Continue reads the saved Avanzar progress
 * value to choose a scene.
 */
using UnityEngine;

public class Menu_script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	
	{
		if (gameObject.name == "NewGame") {
			Application.LoadLevel (2);
		}
		
		if (gameObject.name == "Continue") {
			
			// The NivelNCompletado scripts write Avanzar. Each value from 0 to 11 maps to one
			// scene index: for example, 4 loads scene 10 and 11 loads scene 20. Any other value
			// loads nothing. A key that was never saved reads as 0, so Continue then loads scene
			// 3.
			if(PlayerPrefs.GetFloat("Avanzar") == 0)
			
			{			
				Application.LoadLevel (3);
			}
			
			if(PlayerPrefs.GetFloat("Avanzar") == 1)
			
			{			
				Application.LoadLevel (5);
			}
			
			if(PlayerPrefs.GetFloat("Avanzar") == 2)
			
			{			
				Application.LoadLevel (7);
			}
			
			if(PlayerPrefs.GetFloat("Avanzar") == 3)
			
			{			
				Application.LoadLevel (9);
			}
			
			if(PlayerPrefs.GetFloat("Avanzar") == 4)
			
			{			
				Application.LoadLevel (10);
			}
			
			if(PlayerPrefs.GetFloat("Avanzar") == 5)
			
			{			
				Application.LoadLevel (11);
			}
			
			if(PlayerPrefs.GetFloat("Avanzar") == 6)
			
			{			
				Application.LoadLevel (13);
			}
			
			if(PlayerPrefs.GetFloat("Avanzar") == 7)
			
			{			
				Application.LoadLevel (14);
			}
			
			if(PlayerPrefs.GetFloat("Avanzar") == 8)
			
			{			
				Application.LoadLevel (15);
			}
			
			if(PlayerPrefs.GetFloat("Avanzar") == 9)
			
			{			
				Application.LoadLevel (16);
			}
			
			if(PlayerPrefs.GetFloat("Avanzar") == 10)
			
			{			
				Application.LoadLevel (18);
			}
			
			if(PlayerPrefs.GetFloat("Avanzar") == 11)
			
			{			
				Application.LoadLevel (20);
			}
			
		}
		
		if (gameObject.name == "Credits") {
			Application.LoadLevel ("Credits");
		}
		
		if (gameObject.name == "Back") {
			Application.LoadLevel ("GameTitle");
		}
		
	}
}
