using UnityEngine;

public class Credits_script : MonoBehaviour {//CREDITOS

	// Use this for initialization
	void Awake () {
	
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Once the text reaches y 21.78899, any key returns to scene index 1.
		if(transform.position.y >= 21.78899f && Input.anyKeyDown)
		{
			Application.LoadLevel(1);
		}
		// Scrolls up 1 unit per second until that height. At exactly the threshold both branches
		// are active.
		if(transform.position.y <= 21.78899f)
		{
			transform.Translate(Vector3.up * 1 * Time.deltaTime);
		}
	}
}
