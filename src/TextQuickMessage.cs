/*
 * Each time this object is enabled, it deactivates itself again after the configured time in
 * seconds.
 */
using UnityEngine;

public class TextQuickMessage : MonoBehaviour {

	public float time = 3f;

	
	void OnEnable() 
	{
		Invoke("Quita",time);
	}
	
	void Quita ()
	{
		
		gameObject.SetActive(false);
		
	}
}
