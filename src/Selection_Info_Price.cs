/*
 * Shows the selected player's price as a clickable label. Each OnGUI pass scales the GUI to a
 * 1920x1080 layout and picks the price field matching Controller.Player. It then draws the price
 * as a button in the portrait or landscape rectangle. A click is forwarded as a Button message to
 * the components on the same GameObject.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Info_Price : MonoBehaviour {
    public float native_width;
    public float native_height;
    /// <summary>
    /// Rectangles are in design pixels, not screen pixels; the defaults of 1 give a 1x1 button
    /// until they are set in the Inspector.
    /// </summary>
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
    /// <summary>
    /// Assigned to GUI.depth, where lower values draw on top of higher ones among OnGUI scripts.
    /// </summary>
    public int depth;
    public string text;
    public Selection_Info_Price() {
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
        // Screen.width is an int divided by a float, so the scale is fractional, such as 0.5 on a
        // 960-pixel-wide screen.
        float h = Screen.width / native_width;
        float v = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(h, v, 1));
        // OnGUI runs several times per frame, so the price is looked up on every pass.
        // Controller.Player values 1 to 22 each select the matching field, formatted without
        // decimals. Any other value leaves text as it was.
        if (Controller.Player == 1) {
            text = Controller.Player01Price.ToString("F0");
        }
        if (Controller.Player == 2) {
            text = Controller.Player02Price.ToString("F0");
        }
        if (Controller.Player == 3) {
            text = Controller.Player03Price.ToString("F0");
        }
        if (Controller.Player == 4) {
            text = Controller.Player04Price.ToString("F0");
        }
        if (Controller.Player == 5) {
            text = Controller.Player05Price.ToString("F0");
        }
        if (Controller.Player == 6) {
            text = Controller.Player06Price.ToString("F0");
        }
        if (Controller.Player == 7) {
            text = Controller.Player07Price.ToString("F0");
        }
        if (Controller.Player == 8) {
            text = Controller.Player08Price.ToString("F0");
        }
        if (Controller.Player == 9) {
            text = Controller.Player09Price.ToString("F0");
        }
        if (Controller.Player == 10) {
            text = Controller.Player10Price.ToString("F0");
        }
        if (Controller.Player == 11) {
            text = Controller.Player11Price.ToString("F0");
        }
        if (Controller.Player == 12) {
            text = Controller.Player12Price.ToString("F0");
        }
        if (Controller.Player == 13) {
            text = Controller.Player13Price.ToString("F0");
        }
        if (Controller.Player == 14) {
            text = Controller.Player14Price.ToString("F0");
        }
        if (Controller.Player == 15) {
            text = Controller.Player15Price.ToString("F0");
        }
        if (Controller.Player == 16) {
            text = Controller.Player16Price.ToString("F0");
        }
        if (Controller.Player == 17) {
            text = Controller.Player17Price.ToString("F0");
        }
        if (Controller.Player == 18) {
            text = Controller.Player18Price.ToString("F0");
        }
        if (Controller.Player == 19) {
            text = Controller.Player19Price.ToString("F0");
        }
        if (Controller.Player == 20) {
            text = Controller.Player20Price.ToString("F0");
        }
        if (Controller.Player == 21) {
            text = Controller.Player21Price.ToString("F0");
        }
        if (Controller.Player == 22) {
            text = Controller.Player22Price.ToString("F0");
        }
        // A width of 800 forces the landscape layout whatever the orientation; otherwise only the
        // three landscape orientations use it.
        if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) {
            if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1)) {
                // GUI.Button is true only on the event that completes a click; DontRequireReceiver
                // lets the message pass silently when no component has a Button method.
                SendMessage("Button", SendMessageOptions.DontRequireReceiver);
            }
        }
        else {
            if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1)) {
                SendMessage("Button", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
