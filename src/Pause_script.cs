/*
 * Pauses the game by setting timeScale to 0 and showing an instance of PausePrefab. Pausing
 * happens when the left button is held for more than 1.5 seconds, or on Fire3. While paused, a
 * left press resumes play, and a right click restores time and loads PlayOptions.
 */
using UnityEngine;

public class Pause_script : MonoBehaviour {
	public GameObject PausePrefab;
	private bool HaPausado = false;
	private GameObject pause = null;
	private bool leftPressed = false;
	private float leftPressedTime = 0;
	// Use this for initialization
	void Start () {
		pause = Instantiate(PausePrefab,new Vector3(0.5f,0.5f,0), Quaternion.identity) as GameObject;
		pause.SetActive(false);
		MVRInput.leftButton.AddPressedDelegate( OnLeftPressed );
		MVRInput.leftButton.AddReleasedDelegate( OnLeftReleased );
		MVRInput.rightButton.AddClickDelegate( OnRightClick );
	}
	
	void OnEnable ()
	{
		HaPausado = false;
		leftPressed = false;
	}
	
	private void OnLeftPressed ()
	{
		
		if ( HaPausado )
		{
			PauseGame( false );
		}
		else
		{
			leftPressed = true;
			// Unscaled time is used so timeScale does not affect the hold timer.
			leftPressedTime = Time.unscaledTime;
		}
	}
	
	private void OnLeftReleased ()
	{
		leftPressed = false;
	}
	
	private void OnRightClick ()
	{
		if ( HaPausado )
		{
			// timeScale is reset before loading because it would otherwise stay 0 in the next
			// scene.
			Time.timeScale = 1;
			Application.LoadLevel( "PlayOptions" );
		}
	}
	
	void Update ()
	{
		if( !HaPausado )
		{
			if ( ( leftPressed && Time.unscaledTime-leftPressedTime > 1.5f ) || Input.GetButtonDown("Fire3") )
			{
				PauseGame( true );
			}
		}
	}
	
	/// <summary>
	/// The HaPausado checks make a repeated call in the same direction do nothing.
	/// </summary>
	private void PauseGame ( bool pausar )
	{
		if ( pausar )
		{
			if ( !HaPausado )
			{
				Time.timeScale = 0f;
				pause.SetActive( true );
				HaPausado = true;
			}
		}
		else
		{
			if ( HaPausado )
			{
				Time.timeScale = 1;
				pause.SetActive( false );
				HaPausado = false;
			}
		}
	}
}
