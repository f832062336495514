/*
 * Runs a timed magnet power-up and draws its bar. Start switches on both magnet flags, spawns the
 * star effect and resets both bar heights to -106. While play is allowed, Update raises the
 * heights by 8 per second. Once the portrait height passes -1, it clears Controller.magnet, spawns
 * the effect again and destroys the parent object. OnGUI scales a 1920x1080 layout to the screen
 * and draws the bar as a button whose click is sent back as a Button message.
 */
using UnityEngine;

[System.Serializable]
public class Fuel_Controller : MonoBehaviour {

	public float native_width = 1920;
	public float native_height = 1080;

	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;

	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	
	public int depth = 1;

	[System.NonSerialized]
	public static float 	ySizePortrait 	= -40;
	[System.NonSerialized]
	public static float	ySizeLandScape	= -300;
	[System.NonSerialized]
	public static bool	magnet 			= true;

	public GameObject magnet_star;
	
	public GameObject player;
	
	#region updates
	
	public void Start () 
	{
		magnet = true;
		Controller.magnet = true;
		ySizePortrait = -106;
		ySizeLandScape = -106;
		
		Instantiate(magnet_star);
		
		player = GameObject.Find("Player");

	}

	public void Update () 
	{
		if(Controller.canPlay == true)
		{
			ySizePortrait += 8 * Time.deltaTime;
			ySizeLandScape += 8 * Time.deltaTime;
			
			// Starting from -106 and rising at 8 per second, the height passes -1 after about 13.1
			// seconds of play.
			if(ySizePortrait > -1)
			{
				if(magnet == true)
				{
					Controller.magnet = false;
					Magnet_End();
				}
			}
		}
	}
	
	#endregion

	public void Magnet_End() 
	{
		Instantiate(magnet_star);
		Destroy(transform.parent.gameObject);
	}
	public void OnGUI()
	{		
		GUI.depth = depth;
		GUI.skin = guiSkin;

		// The native sizes are floats, so these divisions are floating point; a 960x540 screen
		// gives 0.5 on both axes.
		float rx = Screen.width  / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));

		// A screen exactly 800 wide uses the landscape rectangle whatever the orientation.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) 
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "" , style_1)) 
			{
				SendMessage("Button",SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "" , style_1)) 
			{
				SendMessage("Button",SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
