/*
 * Reports a level-completed event with the current level name once per scene load.
 */
using UnityEngine;

public class TrackingNivel_script : MonoBehaviour {

	void Start () {
		MVRAppTracking.Track(MVRAppEvent.LEVEL_COMPLETED, "Nivel Actual: " + Application.loadedLevelName);
	}
	
	void Update () 
	{
	
	}
}
