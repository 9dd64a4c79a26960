using UnityEngine;

/// <summary>
/// Escape is also the Android back button, so on phones the back key returns to scene index 1.
/// </summary>
public class AppQuit_script : MonoBehaviour {//TITULO

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
	}
	void Cargar ()
	{
	}
}
