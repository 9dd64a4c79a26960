/*
 * Keeps this object's whole root hierarchy alive across scene loads.
 */
using UnityEngine;

public class MVRPersistentObject : MonoBehaviour {
	void Awake(){
		DontDestroyOnLoad(transform.root.gameObject);
	}
}
