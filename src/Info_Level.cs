/*
 * Shows the current level number as a banner that slides in from the left, holds for about three
 * seconds, then slides back off. Start parks the banner off screen and drives the start flag on a
 * timer. Update rebuilds the label each frame and moves the landscape x toward its rest or exit
 * position. OnGUI draws it scaled from a 1920x1080 layout, and a click sends Button to this
 * object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Info_Level : MonoBehaviour{
	
	
	public float native_width = 1920;
	public float native_height= 1080;
	
	
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;
	
	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;
	
	public GUISkin guiSkin;
	
	public GUIStyle style_1 ;
	public int depth=1;
	public string text;

	public float start_x;
	public bool  start;
	
	
	public virtual IEnumerator  Start (){

		// The inspector x value is kept as the rest position; with 100 the banner starts at -1700.
		start_x =xPositionLandScape;
		xPositionLandScape= -1600 - start_x;

		yield return new WaitForSeconds (0.2f);
		start = true;
		// The banner slides in for these 3 seconds, then start turns false and it slides out.
		yield return new WaitForSeconds (3);
		start = false;


	}
	
	public virtual void  OnGUI (){
		
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float rx = (Screen.width/native_width);
		float ry=  (Screen.height/native_height);
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0,0,0),Quaternion.identity, new Vector3(rx,ry,1));
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape 
		    || Screen.orientation == ScreenOrientation.LandscapeRight 
		    || Screen.orientation == ScreenOrientation.LandscapeLeft ){
			if (GUI.Button (new Rect (xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape),text, style_1 )){
				// Goes to components on this same object; with no receiver, nothing happens and no
				// error is raised.
				SendMessage ("Button", SendMessageOptions.DontRequireReceiver);		 
			}
		}else{
			if (GUI.Button (new Rect (xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait),text, style_1 )){
				SendMessage ("Button", SendMessageOptions.DontRequireReceiver);		 
			}
		}
	}
	
	public virtual void  Update (){

		// Level 7 gives "07" and level 12 gives "012".
		text = "0" + Controller.level.ToString("F0");
		if (start == true){
			// Slides in at 5000 units per second; only the landscape rect moves, and the portrait
			// rect stays fixed.
			if (xPositionLandScape < start_x)
				xPositionLandScape += 5000 * Time.deltaTime;
		}else{
			if (xPositionLandScape > -2000)
				xPositionLandScape -= 10000 * Time.deltaTime;

		}
		// Clamps overshoot from a large deltaTime so the banner stops exactly at its rest x.
		if (xPositionLandScape> start_x)
			xPositionLandScape = start_x;
		
	}
	
	
	
}
