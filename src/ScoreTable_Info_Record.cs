/*
 * Shows the best score in a box that slides in from the left, drawn in a 1920x1080 layout space
 * scaled to the screen. Start remembers the inspector's portrait x as the slide target and parks
 * the box at -2000. Each Update moves the box right and raises Controller.record to
 * Controller.total when the total beats it, so the shown best follows the round total once that
 * total is set.
 */
using System;
using UnityEngine;

[Serializable]
public class ScoreTable_Info_Record : MonoBehaviour
{
	public float native_width;

	public float native_height;

	public float xPositionPortrait = 1f;

	public float yPositionPortrait = 1f;

	public float xSizePortrait = 1f;

	public float ySizePortrait = 1f;

	public float xPositionLandScape = 1f;

	public float yPositionLandScape = 1f;

	public float xSizeLandScape = 1f;

	public float ySizeLandScape = 1f;

	public GUISkin guiSkin;

	public GUIStyle style_1;

	public int depth = 1;

	public string text;

	public float start_x;

	public float disabled_x;

	public ScoreTable_Info_Record()
	{
		this.native_width = 1920f;
		this.native_height = 1080f;
		this.xPositionPortrait = 1f;
		this.yPositionPortrait = 1f;
		this.xSizePortrait = 1f;
		this.ySizePortrait = 1f;
		this.xPositionLandScape = 1f;
		this.yPositionLandScape = 1f;
		this.xSizeLandScape = 1f;
		this.ySizeLandScape = 1f;
		this.depth = 1;
		this.disabled_x = 3000f;
	}

	public virtual void Start()
	{
		// This must run before the next line overwrites xPositionPortrait, or the slide target
		// would be lost.
		this.start_x = this.xPositionPortrait;
		this.disabled_x = -2000f;
		this.xPositionPortrait = this.disabled_x;
	}

	public virtual void Update()
	{
		if (this.xPositionPortrait < this.start_x) {
			// At 4000 units per second, a target of 100 is reached from -2000 in about 0.53
			// seconds. Only the portrait x slides.
			this.xPositionPortrait += 4000f * Time.deltaTime;
		} else {
			this.xPositionPortrait = this.start_x;
		}
		if (Controller.total > Controller.record) {
			// This only changes the value in memory. The total panels' Start writes it to
			// PlayerPrefs.
			Controller.record = (int) Controller.total;
		}
		this.text = Controller.record.ToString("F0");
	}

	public virtual void OnGUI()
	{
		GUI.depth = this.depth;
		GUI.skin = this.guiSkin;
		// Each axis scales on its own. On a 1280x720 screen both factors are 0.667, so a rect
		// authored 1920 wide covers 1280 pixels, and other aspect ratios stretch the box.
		var scaleX = Screen.width / this.native_width;
		var scaleY = Screen.height / this.native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(scaleX, scaleY, 1f));
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) {
			GUI.Box(new Rect(this.xPositionLandScape, this.yPositionLandScape, this.xSizeLandScape, this.ySizeLandScape), this.text, this.style_1);
		} else {
			GUI.Box(new Rect(this.xPositionPortrait, this.yPositionPortrait, this.xSizePortrait, this.ySizePortrait), this.text, this.style_1);
		}
	}
}
