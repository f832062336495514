/*
 * Draws one IMGUI button with an empty label, sized in a 1920x1080 reference space and scaled to
 * the real screen through GUI.matrix. Each click sends a Button message to the other components on
 * this GameObject, so a separate script supplies the action. The landscape rect is used when the
 * orientation is landscape or the screen is exactly 800 pixels wide, and the portrait rect
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class GUI_Texture_Multiplescreens : MonoBehaviour
{
	public float native_width = 1920; 
	public float native_height = 1080;
	
	public float xPositionPortrait = 1.0f;
	public float yPositionPortrait = 1.0f;
	public float xSizePortrait	= 1.0f;
	public float ySizePortrait = 1.0f;
	
	public float xPositionLandScape = 1.0f;
	public float yPositionLandScape = 1.0f;
	public float xSizeLandScape	= 1.0f;
	public float ySizeLandScape = 1.0f;
	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	
	public int depth = 1;					
	
	void OnGUI () 
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		// Float scale factors, e.g. a 720-pixel-high screen gives ry = 720 / 1080 = 0.667.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		   // A width of exactly 800 pixels selects the landscape rect whatever the reported
		   // orientation is.
		   if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.LandscapeLeft)
		{
		   
		  if (GUI.Button (new Rect (xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1))
		  {	SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		  }
		
		  
		  
		  
		}
	
		else
		if (GUI.Button (new Rect (xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1))
		{	SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		}
		
	}
}
