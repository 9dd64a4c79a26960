/*
 * Flips the static AudioOn flag once per click, after a short delay; UnaVez blocks further flips
 * until the mouse is released.
 */
using UnityEngine;

public class AudioMenu_script : MonoBehaviour {

	public static bool AudioOn;
	public bool UnaVez;
	void Awake () {
		UnaVez = true;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void Audio()
	{
		if(AudioOn && UnaVez)	
		{
			AudioOn = false;
			UnaVez = false;
		}
		// UnaVez was just cleared above, so this branch cannot undo the first one in the same
		// call.
		if(AudioOn == false && UnaVez)
		{
			AudioOn = true;
			UnaVez = false;
		}
	}
	void OnMouseDown()
	{
			// The delay depends on the frame time at the click: at 60 fps, 20 × 0.0167 ≈ 0.33 s.
			Invoke("Audio",20 * Time.deltaTime);
	}
	void OnMouseUp()
	{
		UnaVez = true;
	}
}
