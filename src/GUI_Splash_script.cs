/*
 * Loads PlayOptions after 350 frame-times measured at Start, for example about 5.8 seconds at 60
 * fps.
 */
using UnityEngine;

public class GUI_Splash_script : MonoBehaviour {


	// Use this for initialization
	void Start ()
{
		Invoke("LoadNextLevel",350*Time.deltaTime);
		
	}

	void LoadNextLevel ()
	{
	Application.LoadLevel ("PlayOptions");
	}
}
