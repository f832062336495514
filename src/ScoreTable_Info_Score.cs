/*
 * Draws Controller.score as a box label whose number counts up toward that score. Update advances
 * the count and stops the parent's sound when it arrives, and OnGUI paints the text.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Info_Score : MonoBehaviour {
    public float native_width;
    public float native_height;
    public float xPositionPortrait;
    public float yPositionPortrait;
    public float xSizePortrait;
    public float ySizePortrait;
    public float xPositionLandScape;
    public float yPositionLandScape;
    public float xSizeLandScape;
    public float ySizeLandScape;
    public GUISkin guiSkin;
    public GUIStyle style_1;
    public int depth;
    public string text; 
    public float textCount; 
    public ScoreTable_Info_Score() {
        native_width = 1920;
        native_height = 1080;
        xPositionPortrait = 1f;
        yPositionPortrait = 1f;
        xSizePortrait = 1f;
        ySizePortrait = 1f;
        xPositionLandScape = 1f;
        yPositionLandScape = 1f;
        xSizeLandScape = 1f;
        ySizeLandScape = 1f;
        depth = 1;
    }
    public virtual void OnGUI() {
        GUI.depth = depth;
        GUI.skin = guiSkin;
        // The GUI matrix maps a 1920x1080 layout onto the real screen; on 960x540 both factors are
        // 0.5.
        float h = Screen.width / native_width;
        float v = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(h, v, 1));
        // An 800-pixel-wide screen or any landscape orientation selects the landscape rectangle.
        if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) {
            GUI.Box(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1);
        }
        else {
            GUI.Box(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1);
        }
    }
    public virtual void Update() {
        // Gaps above 1000 snap to 800 below the score, then it rises 300 per second: a score of
        // 3000 from 0 starts at 2200 and takes about 2.7 s.
        if (textCount < Controller.score - 1000f) {
            textCount = Controller.score - 800f;
        }
        if (textCount < Controller.score) {
            textCount += 300 * Time.deltaTime;
        }
        // The parent's sound stops on the frame the count passes the score, so transform.parent
        // must exist and carry an AudioSource.
        if (textCount > Controller.score) {
            textCount = Controller.score;
            transform.parent.audio.Stop();
        }
        text = textCount.ToString("F0");
    }
}
