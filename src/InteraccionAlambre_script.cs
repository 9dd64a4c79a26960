/*
 * While RaycastInteraccion_script.BrillaAlambre is set, this wire pulses between two materials. A
 * left press made while it glows plays the audios prefab, hides the icons and the message, enables
 * the blind's collider and removes its blocker. CogerAlambre combined with
 * InteractuarPoder_script.PuedeInteractuar performs the same unblocking from Update, but without
 * the sound.
 */
using UnityEngine;

public class InteraccionAlambre_script : MonoBehaviour
{
	public GameObject IconoAlambre;
	public GameObject Persiana;
	public GameObject BloqPersiana;
	public GameObject IconoPersiana;
	public GameObject Mensaje;

	public Material MatNormal;
	public Material MatBrillo;
	

		
	public GameObject audios;
	
	
	// Use this for initialization
	void Start ()
	{
		MVRInput.leftButton.AddPressedDelegate(OnLeftPressed);
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Time.time*6 advances 6 units per second and a PingPong cycle spans 4, so t goes from 0
		// to 2 and back every two-thirds of a second.
		float t = Mathf.PingPong(Time.time * 6, 2.0f);

		if (Input.GetButtonDown("Fire1"))
		{
		OnLeftPressed();
		}
		
		if(RaycastInteraccion_script.BrillaAlambre == true)
		{
		renderer.material.Lerp(MatBrillo,MatNormal,t);			


		}
		if(RaycastInteraccion_script.BrillaAlambre == false)
		{
		renderer.material = MatNormal;	
		}
		if(RaycastInteraccion_script.CogerAlambre == true && InteractuarPoder_script.PuedeInteractuar == true)
		{
		Persiana.collider.enabled = true;
		BloqPersiana.SetActive(false);
		IconoAlambre.SetActive(false);
		// Deactivating this object stops Update, so the unblocking runs only once.
		gameObject.SetActive(false);



		
		}
		
	}
	void OnLeftPressed()
	{
	if(RaycastInteraccion_script.BrillaAlambre == true)
		{

		Instantiate(audios,transform.position,Quaternion.identity);
		
	IconoPersiana.SetActive(false);
	Persiana.collider.enabled = true;
		BloqPersiana.SetActive(false);
		IconoAlambre.SetActive(false);
		
		gameObject.SetActive(false);
		Mensaje.SetActive(false);
		
		}	
	}	
}
