/*
 * Leaves the instructions on any key or after 7 seconds. Both paths activate OtraGui, hide Texto
 * and load scene index 3.
 */
using UnityEngine;

public class Instructions_script : MonoBehaviour {

	public GameObject OtraGui;
	public GameObject Texto;


	
	
	// Use this for initialization
	void Start () 
	{
		
		Invoke("LoadNextLevel",7f);		
		

		
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{

        if (Input.anyKeyDown)
        {

        OtraGui.SetActive(true);
        Texto.SetActive(false);		
        Application.LoadLevel(3);
        }


	}

		void LoadNextLevel ()
	{
		OtraGui.SetActive(true);
		Texto.SetActive(false);		
		Application.LoadLevel(3);
	}
}
