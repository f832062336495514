/*
 * Shows one of three rotating hint banners until the player has finished, using the same
 * spawn-advance-wrap cycle and scaled button drawing as the treasure hint. This counter is a
 * separate static with its own sequence. Once finished is set, the object removes itself and
 * spawns nothing in its place.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Info_gotofinish : MonoBehaviour{
	
	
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
	
	static public int info_img = 1;
	
	public GameObject go;
	public GameObject info_img_01;
	public GameObject info_img_02;
	public GameObject info_img_03;

	public virtual IEnumerator  Start (){
		yield return new WaitForSeconds (0.2f);
		// If finished is already set, this object is not destroyed here; Update removes it on the
		// next frame.
		if (!Player_Handle2.finished){
			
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
		
		// Runs every frame, so the object disappears as soon as the flag turns true.
		if (Player_Handle2.finished == true)
			Destroy (gameObject);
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
			if (GUI.Button (new Rect (xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape),"", style_1 )){
				

			}

		}else{
			if (GUI.Button (new Rect (xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait),"", style_1 )){
				
				

			
			}
		}
	}
	
}
