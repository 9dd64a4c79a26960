/*
 * Reacts to the static CogerTrozo count: values 1 to 4 each show their matching text once, and at
 * 4 or more it plays a sound, opens the three elevator doors and resets the count to 0. Start,
 * Awake and the trigger all reset the count, and the trigger disables its own collider so it fires
 * once.
 */
using UnityEngine;

public class CogerTrozoFoto_script : MonoBehaviour {

	static public float CogerTrozo = 0;
	
	public GameObject AscensorPuerta1;
	public GameObject AscensorPuerta2;
	public GameObject AscensorPuerta3;
	public GameObject Text1;
	public GameObject Text2;
	public GameObject Text3;
	public GameObject Text4;
	public GameObject TextAscensor2;
	
	static public bool UnaVezText1;
	static public bool UnaVezText2;
	static public bool UnaVezText3;
	static public bool UnaVezText4;
	
	// Use this for initialization
	void Start () {
		
	gameObject.collider.enabled = true;
		CogerTrozo = 0;
		
	
		UnaVezText1 = true;
		UnaVezText2 = true;
		UnaVezText3 = true;
		UnaVezText4 = true;
	}
	//Funcion Awake
	void Awake()
	{
		
		gameObject.collider.enabled = true;
		CogerTrozo = 0;
		
	
		UnaVezText1 = true;
		UnaVezText2 = true;
		UnaVezText3 = true;
		UnaVezText4 = true;
	}
	// Update is called once per frame
	void Update () 
	{
		if(CogerTrozo >= 1)
		{
			TextAscensor2.SetActive(false);
		}
		if(CogerTrozo == 1 && UnaVezText1)
		{
			Text1.SetActive(true);
			UnaVezText1 = false;
			// The delay depends on the frame time: at 60 fps, 500 × 0.0167 ≈ 8.3 s before Quitar
			// hides all four texts.
			Invoke("Quitar", 500 * Time.deltaTime);
		}
		if(CogerTrozo == 2 && UnaVezText2)
		{
			Text2.SetActive(true);
			UnaVezText2 = false;
			Invoke("Quitar", 500 * Time.deltaTime);
		}
		if(CogerTrozo == 3 && UnaVezText3)
		{
			Text3.SetActive(true);
			UnaVezText3 = false;
			Invoke("Quitar", 500 * Time.deltaTime);
		}
		if(CogerTrozo == 4 && UnaVezText4)
		{
			Text4.SetActive(true);
			UnaVezText4 = false;
			Invoke("Quitar", 500 * Time.deltaTime);
		}
		// Runs after the value-4 text check in the same frame, so Text4 shows before the count
		// drops to 0. The UnaVez flags stay false, so the texts don't reappear until Start or
		// Awake resets them.
		if(CogerTrozo >= 4)
		{
			audio.Play();
			AscensorPuerta1.animation.Play("AscensorPuerta1_Abrir");
			AscensorPuerta2.animation.Play("AscensorPuerta2_Abrir");
			AscensorPuerta3.animation.Play("AscensorPuerta3_Abrir");
			CogerTrozo = 0;
		
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			CogerTrozo = 0;
			gameObject.collider.enabled = false;
			
		}
	}
	void Quitar()
	{
		Text1.SetActive(false);
		Text2.SetActive(false);
		Text3.SetActive(false);
		Text4.SetActive(false);
		
	}
}
