/*
 * Waits real seconds, ignoring time scale, by yielding once per frame.
 */
using UnityEngine;
using System.Collections;

public class MVRCoroutine {

	public static IEnumerator ForceWaitForSeconds(float time){
		float start = Time.realtimeSinceStartup;
		while (Time.realtimeSinceStartup < start + time) yield return null;
	}
}
