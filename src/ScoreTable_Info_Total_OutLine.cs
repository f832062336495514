/*
 * Runs the same delayed count-up and slide-in as the total panel for a second box with its own
 * skin, style and rectangles, but without any sound. Start parks the box off-screen and zeroes
 * Controller.total. After 0.2 seconds it sets the total from Controller.score and saves a beaten
 * record under "Record" before allowing the count; the total panel adds it to Controller.totalAmount.
 * Update then counts toward the total at the same rate and slides the box in.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ScoreTable_Info_Total_OutLine : MonoBehaviour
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

	/// <summary>
	/// This count belongs to each instance, unlike the static count of ScoreTable_Info_Total, but
	/// it moves at the same rate, so the two boxes stay in step.
	/// </summary>
	public float textCount;

	public bool can_count;

	public float start_x;

	public float disabled_x;

	public ScoreTable_Info_Total_OutLine()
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

	public virtual void OnGUI()
	{
		GUI.depth = this.depth;
		GUI.skin = this.guiSkin;
		var scaleX = Screen.width / this.native_width;
		var scaleY = Screen.height / this.native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(scaleX, scaleY, 1f));
		// The landscape rectangle is used for either landscape orientation or an 800-pixel-wide
		// screen. Any other orientation uses the portrait rectangle.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) {
			GUI.Box(new Rect(this.xPositionLandScape, this.yPositionLandScape, this.xSizeLandScape, this.ySizeLandScape), this.text, this.style_1);
		} else {
			GUI.Box(new Rect(this.xPositionPortrait, this.yPositionPortrait, this.xSizePortrait, this.ySizePortrait), this.text, this.style_1);
		}
	}

	public virtual IEnumerator Start()
	{
		this.start_x = this.xPositionPortrait;
		this.disabled_x = -2000f;
		this.xPositionPortrait = this.disabled_x;
		this.textCount = 0f;
		Controller.total = 0f;
		yield return new WaitForSeconds(0.2f);
		Controller.total = Controller.score;
		if (Controller.total > Controller.record) {
			Controller.record = (int) Controller.total;
			PlayerPrefs.SetInt("Record", Controller.record);
		}
		this.can_count = true;
	}

	public virtual void Update()
	{
		this.text = this.textCount.ToString("F0");
		if (this.can_count == true) {
			// The count jumps to 800 below the total. For a total of 2000, counting starts at 1200
			// and ends about 2.7 seconds later.
			if (this.textCount < Controller.total - 800f) {
				this.textCount = Controller.total - 800f;
			}
			if (this.textCount < Controller.total) {
				this.textCount += 300f * Time.deltaTime;
			}
			// This clamps the overshoot of the final step so the text ends exactly on the total.
			if (this.textCount > Controller.total) {
				this.textCount = Controller.total;
			}
		}
		// The box slides from -2000 toward start_x at 4000 units per second, then snaps to it.
		if (this.xPositionPortrait < this.start_x) {
			this.xPositionPortrait += 4000f * Time.deltaTime;
		} else {
			this.xPositionPortrait = this.start_x;
		}
	}
}
