using UnityEngine;

/// <summary>
/// Adjusts a GUITexture's scale once at start so the texture keeps its own aspect ratio on the
/// current screen.
/// </summary>
public class MVRGUIAspectRatio : MonoBehaviour {	
	public enum Dimension{
		Width,
		Height
	}
	public Dimension autoSize = Dimension.Height;
	// Use this for initialization
	void Start () {
		// verifiy if the object has a texture
		GUITexture tex = GetComponent<GUITexture>();
		if (tex!=null){
			// get actual scale
			Vector3 sc = transform.localScale;
			// get aspect/screenRatio
			float sP  = (float)Screen.height/Screen.width;
			// resize texture based on width
			if (autoSize == Dimension.Height){
				// calculate relation based on texture width and Height (500x1)
				float relation = (float)tex.texture.height/tex.texture.width;
				// set the new scale
				sc.y = sc.x*relation/sP;
				transform.localScale = sc;	
			}
			// resize texture based on Height		
			else{
				// calculate relation based on texture width and Height (1x500)
				float relation = (float)tex.texture.width/tex.texture.height;
				// set the new scale
				sc.x = sc.y*relation*sP;
				transform.localScale = sc;	
				
			}		
		}
	}
}
