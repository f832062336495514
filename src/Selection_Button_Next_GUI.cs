/*
 * Draws the continue button, which shows only when the selected character is owned and starts
 * loading when pressed. Update uses the same per-character table as the buy button, but with the
 * opposite meaning for buttonActive. Ownership flag 1 shows this button and 0 hides it, so for
 * selections 1 to 22 at most one of the two buttons is visible. OnGUI scales the layout from a
 * 1920 by 1080 reference and picks the landscape or portrait rectangle. A press starts the Button
 * coroutine, which plays this object's sound, waits a tenth of a second and then instantiates the
 * loading prefab.
 */
using UnityEngine;
using System.Collections;

public class Selection_Button_Next_GUI : MonoBehaviour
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

    public GUISkin guiSkin;//Set Skin gui
    public GUIStyle style_1;
    public int depth = 1;

    /// <summary>
    /// This button is drawn only while the flag is true. Update sets it from the selected
    /// character's ownership flag.
    /// </summary>
    public bool buttonActive = true;

    /// <summary>
    /// Prefab instantiated by Button after the delay. A new copy is made on every press.
    /// </summary>
    public GameObject loading;

    //Display buttom for next level.
    void OnGUI()
    {
        //Set Depth and skin
        GUI.depth = depth;
        GUI.skin = guiSkin;

        //Scales the buttom relativly to the screen size
        float se_x = (Screen.width / native_width);
        float se_y = (Screen.height / native_height);
        // Same scaling as the other selection buttons. A 1080 by 1920 portrait screen gives
        // factors 1080/1920 = 0.5625 and 1920/1080 ≈ 1.78, so the reference layout is stretched
        // unevenly.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(se_x, se_y, 1));

        //Check for orientation and if button should be active
        if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
        {
            // Here the orientation is tested before activity, unlike the arrow buttons. The
            // outcome is the same: the button is drawn only while buttonActive is true.
            if (buttonActive == true)
            {
                if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
                {
                    // StartCoroutine is needed because Button yields. Calling Button() on its own
                    // would only create the iterator and run none of its body.
                    StartCoroutine(Button());
                }
            }
        }
        else if (buttonActive == true)
        {
            if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
            {
                StartCoroutine(Button());
            }
        }
    }

    //Active or deactivate button depending on whether the selected player is owned
    void Update()
    {
        // Example: Player 5 with Player05 equal to 1 sets buttonActive true, and the button is
        // drawn. When a purchase flips a flag from 0 to 1, the button appears on the next frame
        // without any other call.
        if (Controller.Player == 1)
        {
            if (Controller.Player01 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player01 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 2)
        {
            if (Controller.Player02 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player02 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 3)
        {
            if (Controller.Player03 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player03 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 4)
        {
            if (Controller.Player04 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player04 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 5)
        {
            if (Controller.Player05 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player05 == 0)
            {
                buttonActive = false;
            }
        }
        if (Controller.Player == 6)
        {
            if (Controller.Player06 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player06 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 7)
        {
            if (Controller.Player07 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player07 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 8)
        {
            if (Controller.Player08 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player08 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 9)
        {
            if (Controller.Player09 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player09 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 10)
        {
            if (Controller.Player10 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player10 == 0)
            {
                buttonActive = false;
            }
        }
        if (Controller.Player == 11)
        {
            if (Controller.Player11 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player11 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 12)
        {
            if (Controller.Player12 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player12 == 0)
            {
                buttonActive = false;
            }
        }

        // The blocks are independent ifs, but only the one matching the current Player can change
        // buttonActive.
        if (Controller.Player == 13)
        {
            if (Controller.Player13 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player13 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 14)
        {
            if (Controller.Player14 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player14 == 0)
            {
                buttonActive = false;
            }
        }
        if (Controller.Player == 15)
        {
            if (Controller.Player15 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player15 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 16)
        {
            if (Controller.Player16 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player16 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 17)
        {
            if (Controller.Player17 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player17 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 18)
        {
            if (Controller.Player18 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player18 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 19)
        {
            if (Controller.Player19 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player19 == 0)
            {
                buttonActive = false;
            }
        }
        if (Controller.Player == 20)
        {
            if (Controller.Player20 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player20 == 0)
            {
                buttonActive = false;
            }
        }

        if (Controller.Player == 21)
        {
            if (Controller.Player21 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player21 == 0)
            {
                buttonActive = false;
            }
        }

        // No block exists for values above 22 or below 1. There buttonActive keeps its last value,
        // which is true by default, so the button stays visible.
        if (Controller.Player == 22)
        {
            if (Controller.Player22 == 1)
            {
                buttonActive = true;
            }
            if (Controller.Player22 == 0)
            {
                buttonActive = false;
            }
        }
    }

    //When button is pressed
    IEnumerator Button()
    {
		// Plays the clip assigned to the AudioSource on this object, restarting it if it is
		// already playing.
		audio.Play();
		// The 0.1 second wait lets the sound begin before the loading object is created. It counts
		// scaled game time, so with Time.timeScale at 0 the wait would not finish.
		yield return new WaitForSeconds(0.1f);
		// Instantiate is given no position or parent, so the copy keeps the prefab's own
		// transform.
		Instantiate(loading);
    }
}
