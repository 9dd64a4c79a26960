/*
 * Deactivates the assigned scripts object as soon as this component awakes.
 */
using UnityEngine;

public class FREE_VERSION_DisableFree_script : MonoBehaviour
{
	public GameObject scripts;
	
	void Awake()
	{
	scripts.SetActive(false);
	}
}
