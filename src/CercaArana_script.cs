using UnityEngine;

public class CercaArana_script : MonoBehaviour {

	public GameObject Arana;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The idle or near animation is queued to follow the approach or retreat, each crossfading
	/// over 0.1 s.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			Arana.animation.CrossFade("AranaPared_Acercarse", 0.1f);//anim
			Arana.animation.CrossFadeQueued("AranaPared_Cerca", 0.1f);//anim	
			audio.Play();
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.tag == "Player")
		{
			Arana.animation.CrossFade("AranaPared_Alejarse", 0.1f);//anim
			Arana.animation.CrossFadeQueued("AranaPared_Idle", 0.1f);//anim
			// Leaving stops the sound mid-clip.
			audio.Stop();
		}
	}
}
