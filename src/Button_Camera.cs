/*
 * Draws one on-screen button, scaled to the screen, that toggles between two cameras. Switching to
 * the second camera spawns a copy of the pov prefab, and switching back destroys that copy. The
 * button is drawn only while Controller.canPlay is true, and its rectangle comes from the
 * landscape fields or the portrait fields. If the player crashes while the second camera is
 * active, Update presses the button once for them to return to the first camera. The crashed field
 * is never reset, so that happens only once per instance.
 */
using UnityEngine; using System.Collections;

public class Button_Camera : MonoBehaviour
{
	
	public int cam = 1;
	public Camera cam01;
	public Camera cam02;
	
	public float native_width = 1920;
	public float native_height = 1080;
	
	public float xPositionPortrait = 1.0f;
	public float yPositionPortrait = 1.0f;
	public float xSizePortrait = 1.0f;
	public float ySizePortrait = 1.0f;
	
	
	public float xPositionLandScape = 1.0f;
	public float yPositionLandScape = 1.0f;
	public float xSizeLandScape = 1.0f;
	public float ySizeLandScape = 1.0f;
	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;
	public GameObject pov;
	public bool crashed;

	public void Start(){
	
		cam = 1;
		cam01.enabled = true;
		cam02.enabled = false;
	}
    public void OnGUI() 
	{
		 if( Controller.canPlay == true )
		{
			GUI.depth = depth;
			GUI.skin = guiSkin;
			
			
			// GUI rectangles are laid out for a 1920x1080 screen and then scaled. On a 1280x720
			// screen, rx and ry are both about 0.667, so a rectangle at x 960 is drawn at 640.
			float rx = Screen.width / native_width;
			float ry = Screen.height / native_height;
			GUI.matrix = Matrix4x4.TRS ( new Vector3(0,0,0),Quaternion.identity, new Vector3 (rx,ry,1));
			
			if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft ||
				 Screen.orientation == ScreenOrientation.LandscapeRight) 
			{	
				 if(GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1))
				{
					Button();
				}
			}
			else	
			{
				
				 if(GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1))
				{
					Button();
				}
			}
		}
	}

	public void Update(){	
		
		if (Player_Handle.crashed == true && cam == 2) 
		{
			if (!crashed) 
			{
				crashed = true;
				Button();
			}
		}	
	}

	public void Button(){
		print ("YES");
		if (cam == 1) {
				cam = 2;
				cam01.enabled = false;
				cam02.enabled = true;
				Instantiate(pov);
		}
		else{
				cam = 1;
				cam01.enabled = true;
				cam02.enabled = false;
				// The copy is found by name, and Instantiate appends "(Clone)", so this only
				// matches if the pov prefab is named POV.
				Destroy(GameObject.Find("POV(Clone)"));
		}
	}
}
