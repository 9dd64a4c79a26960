/*
 * On a left or Fire1 press, opens the door toward whichever side trigger holds the player. This
 * requires RaycastInteraccion_script.PuedeAbrir to allow it and the door not to be open already.
 * When the player leaves this object's trigger, it plays the close animation that matches the side
 * that opened. PuedeAbrir works as the open/closed latch, and the two static flags record which
 * side opened it.
 */
using UnityEngine;

public class Puerta_AnimacionPuerta_script : MonoBehaviour {
		
	
	public GameObject PuertaDelante;
	public GameObject PuertaDetras;
	
	
	/// <summary>
	/// These flags are static, so every instance of this script shares them, and each instance's
	/// Start resets them.
	/// </summary>
	public static bool AbiertoDelante = false;
	public static bool AbiertoDetras;
	
	public AudioClip Abrir;
	public AudioClip Cerrar;
	
	public bool PuedeAbrir = true;
	
	void Start () 	
	
	{
		MVRInput.leftButton.AddPressedDelegate( OnLeftPressed );
		
		AbiertoDelante = false;	
		AbiertoDetras = false;
	}
	
	// Update is called once per frame
	void Update () 
	
	{
	if ( Input.GetButtonDown( "Fire1" ) )
	{
		OnLeftPressed();
	}
	
	}
	
	void OnTriggerExit (Collider other) 
	
	{
		if(other.tag == "Player")
			
		{
			if (AbiertoDelante == true && PuedeAbrir == false) 
			{
				animation.CrossFade("PuertaCerral", 0.5f);
				PuedeAbrir = true;
			
				AudioSource.PlayClipAtPoint(Cerrar, transform.position);
				AbiertoDelante = false;
				
				
			}
			
			
		}
		
		
		if(other.tag == "Player")
			
		{
			if (AbiertoDetras == true && PuedeAbrir == false) 
			{
				animation.CrossFade("PuertaCerrar", 0.5f);
				PuedeAbrir = true;

				AudioSource.PlayClipAtPoint(Cerrar, transform.position);
				AbiertoDetras = false;
			}
			
			
		}

	}
	
	private void OnLeftPressed() 
	{
		// If the player is inside both side triggers, both blocks run. The second one is skipped
		// because the first has already cleared PuedeAbrir.
		if (PuertaDelante.GetComponent<PuertaDelante_script>().CercaPuertaDelante == true)
		{
			
			if (RaycastInteraccion_script.PuedeAbrir == true)	
			{
				if (PuedeAbrir == true)
				{
					AbiertoDelante = true;
					AbiertoDetras = false;
					PuedeAbrir = false;
					animation.CrossFade("PuertaAbril", 0.5f);
					AudioSource.PlayClipAtPoint(Abrir, transform.position);
				}
			}
				
		}
		
		if (PuertaDetras.GetComponent<PuertaDetras_script>().CercaPuertaDetras == true)
		{
			
			if (RaycastInteraccion_script.PuedeAbrir == true)	
			{
				if (PuedeAbrir == true)
				{	
					AbiertoDetras = true;
					AbiertoDelante = false;
					PuedeAbrir = false;
					animation.CrossFade("PuertaAbrir", 0.5f);
					AudioSource.PlayClipAtPoint(Abrir, transform.position);
				}
			}
				
		}

	}
	
}
