/*
 * Draws a text-free GUI button laid out in 1920×1080 reference units, scales it to the real
 * screen, and forwards clicks as a Button message to the other scripts on this object. There are
 * two rectangles, one for landscape and one for portrait. Only the portrait one slides in from the
 * left, easing its x from off-screen back to the value set in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class GUI_Texture_Slide : MonoBehaviour {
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
    public float start_x;
    public float disabled_x;
    public GUI_Texture_Slide() {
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
        disabled_x = 3000;
    }
    public virtual void Start() {
        start_x = xPositionPortrait;
        // This overwrites the constructor's 3000, so the portrait button starts 2000 units left of
        // the layout.
        disabled_x = -2000;
        xPositionPortrait = disabled_x;
    }
    public virtual void Update() {
        // It moves right at 4000 units per second and is clamped at start_x. For example, from
        // -2000 to 100 takes about 0.5 s.
        if (xPositionPortrait < start_x) {
            xPositionPortrait += 4000 * Time.deltaTime;
        }
        else xPositionPortrait = start_x;
    }
    public virtual void OnGUI() {
        GUI.depth = depth;
        GUI.skin = guiSkin;
        // These ratios map reference units to pixels. On a 960×540 screen both are 0.5.
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
        if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight) {
            if (GUI.Button (new Rect (xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1)) SendMessage ("Button", SendMessageOptions.DontRequireReceiver);
        }
        else {
            if (GUI.Button (new Rect (xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1)) SendMessage ("Button", SendMessageOptions.DontRequireReceiver);
        }
    }
}
