/*
 * Tracks a turbo meter in the static xSizePortrait and turns it into the Controller.times
 * multiplier. While turbo is on during play, the meter grows 60 per second; from 0 it passes 390
 * after 6.5 seconds, which adds one to times, spawns the GUI star and restarts the meter at 0.
 * Otherwise it drains at 400 per second. OnGUI draws the meter as a button whose portrait width is
 * the meter value.
 */
using UnityEngine;

[System.Serializable]
public class Times_Controller : MonoBehaviour {

	public float native_width = 1920;
	public float native_height = 1080;

	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float ySizePortrait = -80.64414f;

	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = -300;

	public GUISkin guiSkin;
	public GUIStyle style_1;

	public int depth = 1;
	
	[System.NonSerialized]
	public static float	xSizePortrait 	= 1;
	[System.NonSerialized]
	public static bool 	lowFuel;
	[System.NonSerialized]
	public static bool	fuel 			= true;
	
	public GameObject gui_star;
	
	public GameObject player;
	
	public bool health = true;
	
	public void Start () 
	{
		health = true;
		player = GameObject.Find("Player");

	}

	#region updates
	
	public void Update () 
	{
		// This check runs before this frame's growth, so the meter can exceed 390 for one frame
		// before it resets.
		if (xSizePortrait > 390) 
		{
			xSizePortrait = 0;
			Times_Add();
		}
		
		if((Player_Handle.turbo == true)&&(Controller.canPlay == true)) 
		{
			xSizePortrait += Time.deltaTime * 60;
		}
		else if(xSizePortrait > 0)
		{
			xSizePortrait -= Time.deltaTime * 400;
		}
		
		// This runs on every frame the meter is empty, so times falls by one per frame; from 5 it
		// reaches 1 in four frames.
		if (xSizePortrait <=0) 
		{
			Times_Reduce();
		}
		// Values between -1 and 0 are left as they are, and they still count as empty in the check
		// above.
		if (xSizePortrait < -1) 
		{
			xSizePortrait = 0;
		}
	}
	
	#endregion
	
	public void Times_Add() 
	{
		Instantiate(gui_star);
		Controller.times += 1;
	}
	
	public void Times_Reduce() 
	{
		// Times never goes below 1.
		if (Controller.times > 1)
			Controller.times -= 1;
	}
	
	public void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;

		float rx = Screen.width  / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) 
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "" , style_1)) 
			{

			}
		}
		else
		{
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "" , style_1)) 
			{

			}
		}
	}
}
