/*
 * Draws the left arrow, which steps the character selection back by one. Update shows it only
 * while Controller.Player is 2 or more. A press, unless Controller.showingQuestion is set,
 * decrements Controller.Player, saves it under the PlayerPrefs key "Player" and sends
 * Instantiate_Player to player_selection_holder.
 */
using UnityEngine;

public class Selection_Button_Left_GUI : MonoBehaviour
{
    //Variables for Postion and size in landscape coordinates
    public float native_width = 1920;
    public float native_height = 1080;
    public float xPositionPortrait = 1.0f;
    public float yPositionPortrait = 1.0f;
    public float xSizePortrait = 1.0f;
    public float ySizePortrait = 1.0f;
    public float xPositionLandScape = 1.0f;
    public float yPositionLandScape = 1.0f;
    public float xSizeLandScape = 1.0f;
    public float ySizeLandScape = 1.0f;

    public GameObject player_selection_holder;

    public GUISkin guiSkin;//Set Skin gui
    public GUIStyle style_1;
    public int depth = 1;

    public bool buttonActive = true;

    void Start()
    {
		// Looked up by name at start, replacing any value set in the Inspector. If no object has
		// this name, the field becomes null.
		player_selection_holder = GameObject.Find("player_selection_holder");
    }

    //Display buttom for previous player.
    void OnGUI()
    {
        //Set Depth and skin
        GUI.depth = depth;
        GUI.skin = guiSkin;

        //Scales the buttom relativly to the screen size
        float se_x = (Screen.width / native_width);
        float se_y = (Screen.height / native_height);
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(se_x, se_y, 1));

        //Check if button should be active
        if (buttonActive == true)
        {
            if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
            {
                if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
                {
                    Button();
                }
            }
            else if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
            {
                Button();
            }
        }
    }

    //Active or deactivate button depending on the selected player
    void Update()
    {
        // The two tests cover every value, so buttonActive is always set. Example: at Player 2 the
        // arrow shows; a press moves to 1, and the second test hides it from the next frame.
        if (Controller.Player > 1)
        {
            buttonActive = true;
        }
        if (Controller.Player < 2)
        {
            buttonActive = false;
        }
    }

    //When button is pressed
    void Button()
    {
        // While a question is showing, presses are ignored and the selection does not change.
        if (Controller.showingQuestion == false)
        {
            if (Controller.Player > 0)
            {
                audio.Play();
                Controller.Player--;
                // Saved on every step so the chosen index is stored under the "Player" key.
                PlayerPrefs.SetInt("Player", Controller.Player);

                // DontRequireReceiver means no error is raised if nothing on the holder has an
                // Instantiate_Player method.
                player_selection_holder.SendMessage("Instantiate_Player", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
