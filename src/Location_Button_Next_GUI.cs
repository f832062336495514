using UnityEngine;
using System.Runtime.InteropServices; //Display Info


public class Location_Button_Next_GUI : MonoBehaviour
{
	//Native Resolution:
	public float native_width = 1920;
	public float native_height = 1080;
	
	//Portrait
	public float xPositionPortrait = 1.0f;
	public float yPositionPortrait = 1.0f;
	public float xSizePortrait = 1.0f;
	public float ySizePortrait = 1.0f;
	
	//LandScape
	public float xPositionLandScape = 1.0f;
	public float yPositionLandScape = 1.0f;
	public float xSizeLandScape = 1.0f;
	public float ySizeLandScape = 1.0f;
	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	
	public int depth = 1;
	public bool buttonActive = true;
	
	//------------------------------------------------
	//GUI:
	public void OnGUI () 
	{
		//Depth
		GUI.depth = this.depth;
		
		//Set the style:
		GUI.skin = guiSkin;
		
		//Calculate the ratio of native to current screen resolution by taking the ratio of the width of the screen
		float ratio_w = Screen.width/native_width;
		float ratio_h = Screen.height/native_height;
		//The ratio will be > 1 if the current resolution is bigger than the native resolution and < 1 if the opposite is true.
		
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (ratio_w, ratio_h, 1));

		if (buttonActive == true)
		
			if (Screen.width==800 || Screen.orientation==ScreenOrientation.Landscape || Screen.orientation==ScreenOrientation.LandscapeLeft || Screen.orientation==ScreenOrientation.LandscapeRight)
			{
				if(GUI.Button(new Rect(xPositionLandScape , yPositionLandScape , xSizeLandScape, ySizeLandScape), "", style_1)) 
				{
					SendMessage ("Button", SendMessageOptions.DontRequireReceiver);
				}
			}
			else
			{
				if(GUI.Button(new Rect(xPositionPortrait, yPositionPortrait , xSizePortrait, ySizePortrait), "", style_1)) 
				{
					SendMessage ("Button", SendMessageOptions.DontRequireReceiver);
				}
			}
	}
}
