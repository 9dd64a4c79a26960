using UnityEngine;

public class Help_GUIText : MonoBehaviour {
	public Vector2 offset;
	public float ratio = 1.0f;


	
	// Use this for initialization
	void Start () {	
}
	
	// Update is called once per frame
	void Update () {

	}
	
    void OnGUI()
    {
        // The font scales with the screen: on a 1000-pixel-wide screen it is 20 px.
        float size = Screen.width / 50f;
        guiText.fontSize = (int)size;

        // offset is a fraction of the screen size, not a pixel value.
        guiText.pixelOffset = new Vector2(offset.x * Screen.width, offset.y * Screen.height);

        
    }
	
}
