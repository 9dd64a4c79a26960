/*
 * Opens a chest when RaycastInteraccion_script.BrillaBaul is set and the left button or Fire1 is
 * pressed. It plays its audio, shows the contents, hides the icon and turns off its collider, and
 * after a delay Lerpp sets Terminar. Update then levitates Valerie, spawns a fade and loads scene
 * 21.
 */
using UnityEngine;

public class InteraccionBaul_script : MonoBehaviour {
	public GameObject Icono;
	public GameObject Valerie;
	public Transform Valeriee;
	public Transform Objetoss;
	public GameObject Objetos;
	public Material MatNormal;
	public Material MatBrillo;
	public GameObject Fade;
	/// <summary>
	/// Static, so it is shared by every instance and outlives scene loads, which is why both Start
	/// and Awake reset it.
	/// </summary>
	public static bool Terminar;
	public GameObject Audios;

	// Use this for initialization
	void Start () {
		// The MVR left button and Fire1 in Update both call OnLeftPressed, so either input works.
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
		Terminar = false;
	}

	void Awake () {
		Terminar = false;
	}
	
	void Update () {
		// Once set, this block runs every frame; Fades and Final are scheduled only once.
		if (Terminar == true)
		{
			if (!IsInvoking("Final"))
			{
				// Delays scale with frame time: at 60 fps, 30 and 200 frames come to about 0.5 s
				// and 3.3 s.
				Invoke("Fades" ,30*Time.deltaTime);
				Invoke("Final" ,200*Time.deltaTime);
			}

			Valerie.animation.Play("Valerie_Levitar");
			// Places the contents 5% of the way from Objetoss toward Valeriee, which rises one
			// unit per second in its local space.
			Objetos.transform.position = Vector3.Lerp(Objetoss.position,Valeriee.position,0.05f);
			
			Valeriee.transform.Translate(Vector3.up * Time.deltaTime);
		}
		
		
		float PulsingFactor = Mathf.PingPong(Time.time * 6, 2);

		if(Input.GetButtonDown("Fire1")){
			OnLeftPressed();}
		if (RaycastInteraccion_script.BrillaBaul)
		{			
			renderer.material.Lerp (MatBrillo,MatNormal,PulsingFactor);
		}
		if (RaycastInteraccion_script.BrillaBaul == false)
		{
			renderer.material = MatNormal;
		}
	}
	void Lerpp()
	{
		Audios.SetActive (true);
		Terminar = true;
	}
	void Fades()
	{
		Instantiate(Fade,transform.position, Quaternion.identity);
	}
	void Final()
	{
		Application.LoadLevel(21);
	}
	void OnLeftPressed(){

		if (RaycastInteraccion_script.BrillaBaul) 
		{
			audio.Play();
			Invoke("Lerpp" ,100*Time.deltaTime);
			Objetos.SetActive(true);
			Icono.SetActive(false);
			gameObject.collider.enabled = false;
		}
	}
}
