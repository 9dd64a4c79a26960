/*
 * Stretches this object's GUITexture over the whole screen when the component awakes.
 */
using UnityEngine;

public class Fade_script : MonoBehaviour {

	public float fadeSpeed = 1.5f;
	private bool sceneStarting = true;

	void Awake ()
	{
		guiTexture.pixelInset = new Rect(0f,0f,Screen.width, Screen.height);
	}
}
