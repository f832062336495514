/*
 * Shows a number as the text of a scaled GUI button laid out for 1920x1080. Start fills the text
 * from Controller.score, but every Update replaces it with GameTimer.time to one decimal place, so
 * from the first frame on the timer is what appears. Clicks on the button do nothing.
 */
using UnityEngine;

[System.Serializable]
public class GamePlay_Info_Timer : MonoBehaviour {

	public float native_width = 1920;
	public float native_height = 1080;

	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;

	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;

	public GUISkin guiSkin;
	public GUIStyle style_1;

	public int depth = 1;
	
	public string text;

	public void Start () 
	{
		text = Controller.score.ToString("F0");
	}

	public void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;

		// rx and ry map the native layout onto the real screen; a 1280-wide screen gives rx of
		// about 0.667.
		float rx = Screen.width  / native_width;
		float ry = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		// A width of 800 or any landscape orientation picks the landscape rectangle; otherwise the
		// portrait one is used.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) 
		{
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text , style_1)) 
			{

			}
		}
		else
		{
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text , style_1)) 
			{

			}
		}
	}
	
	public void Update () 
	{
		text = GameTimer.time.ToString("F1");
	}
}
