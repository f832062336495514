/*
 * Shows one of three rotating hint banners while the level is not complete, and swaps to the
 * back-to-start prompt once it is. Start waits briefly, spawns the hint chosen by the shared
 * counter, advances it, then removes this object. Update watches the completion flag and hands
 * over to the prompt. OnGUI draws an empty styled button scaled from a 1920x1080 layout.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Info_Get_Treasure : MonoBehaviour{
	
	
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

	public float start_x;
	public bool  start;

	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads; it cycles
	/// 1, 2, 3, then back to 1.
	/// </summary>
	static public int info_img = 1;
	
	public GameObject go;
	public GameObject info_img_01;
	public GameObject info_img_02;
	public GameObject info_img_03;
	public GameObject info_backtostart;
	
	public virtual IEnumerator  Start (){
		// If the level is already complete after this delay, nothing is spawned here and Update
		// does the hand-over instead.
		yield return new WaitForSeconds (0.2f);
		if (!Player_Handle2.complete){
			if (info_img ==1)
				Instantiate (info_img_01);
			if (info_img ==2)
				Instantiate (info_img_02);
			if (info_img ==3)
				Instantiate (info_img_03);
			info_img ++;
			if (info_img >=4)
				info_img =1;
		Destroy (gameObject);
		}
	}
	public virtual void  Update (){
		
		// Destroy takes effect at the end of the frame, so the prompt is spawned only once.
		if (Player_Handle2.complete == true){
			Instantiate (info_backtostart);
			Destroy (gameObject);
		}
		
	}
	
	public virtual void  OnGUI (){
		
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		// On a 960x540 screen both factors are 0.5, so every rect is laid out in 1920x1080 units.
		float rx = (Screen.width/native_width);
		float ry=  (Screen.height/native_height);
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0,0,0),Quaternion.identity, new Vector3(rx,ry,1));
		// A screen exactly 800 pixels wide uses the landscape rect whatever its orientation.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape 
				     || Screen.orientation == ScreenOrientation.LandscapeRight 
				     || Screen.orientation == ScreenOrientation.LandscapeLeft ){
			if (GUI.Button (new Rect (xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape),"", style_1 )){
				

			}

		}else{
			if (GUI.Button (new Rect (xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait),"", style_1 )){
				
				
			}
		}
	}
	
}
