/*
 * Draws the right arrow, which steps the character selection forward by one and mirrors the left
 * arrow. objectQTY is the highest selection number. Update shows the arrow only while
 * Controller.Player is below it. A press, unless Controller.showingQuestion is set, increments
 * Controller.Player, saves it under the PlayerPrefs key "Player" and sends Instantiate_Player to
 * player_selection_holder.
 */
using UnityEngine;

public class Selection_Button_Right_GUI : MonoBehaviour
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

    //Number of selectable players
    public int objectQTY = 1;

    void Start()
    {
		// Looked up by name at start, replacing any value set in the Inspector. If no object has
		// this name, the field becomes null.
		player_selection_holder = GameObject.Find("player_selection_holder");
    }

    //Display buttom for next player.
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
        // The two tests cover every value, so buttonActive is always set. Example with objectQTY
        // 22: at Player 21 the arrow shows; a press moves to 22, and the second test hides it from
        // the next frame.
        if (Controller.Player < objectQTY)
        {
            buttonActive = true;
        }
        if (Controller.Player > objectQTY - 1)
        {
            buttonActive = false;
        }
    }

    //When button is pressed
    void Button()
    {
        if (Controller.showingQuestion == false)
        {
            // Checked again here, so a press never moves Player past objectQTY even before Update
            // has run.
            if (Controller.Player < objectQTY)
            {
                audio.Play();
                Controller.Player++;
                PlayerPrefs.SetInt("Player", Controller.Player);

                // Sent after Controller.Player and PlayerPrefs are updated, so a receiver reading
                // either gets the new selection. DontRequireReceiver avoids an error if there is
                // none.
                player_selection_holder.SendMessage("Instantiate_Player", SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
