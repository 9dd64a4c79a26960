/*
 * When a Player-tagged object enters, swaps the materials on a lamp pair and four furniture pairs,
 * then deactivates its own object. Each lit and unlit object gets its own assigned material, so
 * the Inspector assignments decide how both versions look afterward.
 */
using UnityEngine;

public class PuzzleEncenderLuz_script : MonoBehaviour {
	
	public GameObject Lampara;
	public GameObject LamparaApagada;
	
	public GameObject CamaIluminada;
	public GameObject CamaNoIluminada;
	
	public GameObject ComodaIluminada;
	public GameObject ComodaNoIluminada;
	
	public GameObject MesitaIluminada;
	public GameObject MesitaNoIluminada;
	
	public GameObject EstructuraIluminada;
	public GameObject EstructuraNoIluminada;
	
	public Material Apagada;
	
	public Material Encendida;
	
	public Material CamaIl;
	public Material CamaNoIl;
	
	public Material ComodaIl;
	public Material ComodaNoIl;
	
	public Material MesitaIl;
	public Material MesitaNoIl;
	
	public Material EstructuraIl;
	public Material EstructuraNoIl;
	
	void Start () {
		
		
		
		
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other) {
		
		if (other.tag == "Player") 	
		{
			
			LamparaApagada.renderer.material = Apagada;	
			Lampara.renderer.material = Encendida;			
			
			CamaIluminada.renderer.material = CamaIl;
			CamaNoIluminada.renderer.material = CamaNoIl;
			
			ComodaIluminada.renderer.material = ComodaIl;
			ComodaNoIluminada.renderer.material = ComodaNoIl;
			
			MesitaIluminada.renderer.material = MesitaIl;
			MesitaNoIluminada.renderer.material = MesitaNoIl;
			
			EstructuraIluminada.renderer.material = EstructuraIl;
			EstructuraNoIluminada.renderer.material = EstructuraNoIl;
			
			
			
			
			
			// Deactivating the whole object, not just the collider, also stops this script, so
			// later entries do nothing.
			gameObject.SetActive(false);
			
		}

	}

}
