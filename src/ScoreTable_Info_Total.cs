/*
 * Counts the round total up on screen, stops a sound when it is reached, and saves a new best.
 * Start parks the box at -2000 and zeroes the shared count and Controller.total. After 0.2 seconds
 * it copies Controller.score into the total, adds it to Controller.totalAmount, stores a beaten
 * record under "Record", and sets can_count. Update then steps the shown count toward the total
 * and slides the box in, and OnGUI draws it scaled from 1920x1080.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ScoreTable_Info_Total : MonoBehaviour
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

	public bool can_count;

	/// <summary>
	/// This is static, so every instance of this panel shares one count and each Start resets it.
	/// </summary>
	public static float textCount;

	public float start_x;

	public float disabled_x;

	public ScoreTable_Info_Total()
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
		ScoreTable_Info_Total.textCount = 0f;
		Controller.total = 0f;
		// Until this wait ends, can_count is false, so the box shows 0 while it slides in.
		yield return new WaitForSeconds(0.2f);
		Controller.total = Controller.score;
		Controller.totalAmount += Controller.total;
		if (Controller.total > Controller.record) {
			Controller.record = (int) Controller.total;
			PlayerPrefs.SetInt("Record", Controller.record);
		}
		this.can_count = true;
	}

	public virtual void Update()
	{
		// The text is taken before this frame's step, so the display lags the count by one frame.
		this.text = ScoreTable_Info_Total.textCount.ToString("F0");
		if (this.can_count == true) {
			// This skips ahead so that at most 800 points are left to count. A total of 1000
			// starts the count at 200 and, at 300 per second, finishes in about 2.7 seconds. A
			// total of 500 counts up from 0.
			if (ScoreTable_Info_Total.textCount < Controller.total - 800f) {
				ScoreTable_Info_Total.textCount = Controller.total - 800f;
			}
			if (ScoreTable_Info_Total.textCount < Controller.total) {
				ScoreTable_Info_Total.textCount += 300f * Time.deltaTime;
			}
			// The last step reaches or overshoots the total, so this clamps the shown value and
			// stops the sound in the same frame.
			if (ScoreTable_Info_Total.textCount >= Controller.total) {
				ScoreTable_Info_Total.textCount = Controller.total;
				this.audio.Stop();
			}
		}
		if (this.xPositionPortrait < this.start_x) {
			this.xPositionPortrait += 4000f * Time.deltaTime;
		} else {
			this.xPositionPortrait = this.start_x;
		}
	}
}
