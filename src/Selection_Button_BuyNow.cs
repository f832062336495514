/*
 * Draws the buy button for the selected character and performs the purchase when it is pressed.
 * Each frame, Update reads Controller.Player and that character's ownership flag and stores the
 * result in buttonActive. OnGUI draws the button only while buttonActive is false, so it shows for
 * unowned characters and disappears once a purchase sets the flag to 1. A press calls Button,
 * which takes the matching price from Controller.totalAmount and marks the character owned. If
 * funds are short, Button instead spawns question_buy or plays the cant clip, depending on
 * question. All shared state lives in static fields on Controller, which the other selection
 * buttons also read.
 */
using UnityEngine;

public class Selection_Button_BuyNow : MonoBehaviour
{
    //Variables for Postion and size in landscape coordinates
    public float native_width = 1920;
    /// <summary>
    /// Reference resolution for the GUI matrix. Every position and size below is given in this 1920
    /// by 1080 space and is stretched to the real screen in OnGUI; a zero here would make the scale
    /// factor infinite.
    /// </summary>
    public float native_height = 1080;
    /// <summary>
    /// Portrait rectangle in reference units. It is used whenever the landscape test in OnGUI
    /// fails.
    /// </summary>
    public float xPositionPortrait = 1.0f;
    public float yPositionPortrait = 1.0f;
    public float xSizePortrait = 1.0f;
    public float ySizePortrait = 1.0f;
    /// <summary>
    /// Landscape rectangle in reference units. It is used when the screen width is exactly 800 or
    /// the orientation is one of the landscape values tested in OnGUI.
    /// </summary>
    public float xPositionLandScape = 1.0f;
    public float yPositionLandScape = 1.0f;
    public float xSizeLandScape = 1.0f;
    public float ySizeLandScape = 1.0f;

    /// <summary>
    /// Assigned to GUI.skin at the start of every OnGUI call, so it applies to everything this
    /// script draws afterwards in that call.
    /// </summary>
    public GUISkin guiSkin;//Set Skin gui
    /// <summary>
    /// Style passed to GUI.Button. The button is given empty content, so what the player sees comes
    /// from this style's textures.
    /// </summary>
    public GUIStyle style_1;
    /// <summary>
    /// Copied into GUI.depth on every OnGUI call. Among scripts drawing with OnGUI, lower values
    /// are drawn on top.
    /// </summary>
    public int depth = 1;

    /// <summary>
    /// Written by Update every frame for selections 1 to 22. In this script true means the selected
    /// character is owned, and in that state OnGUI draws nothing.
    /// </summary>
    public bool buttonActive = true;

    /// <summary>
    /// buy plays after a successful purchase; cant plays after a refused one when question is
    /// false.
    /// </summary>
    public AudioClip buy;
    public AudioClip cant;
	/// <summary>
	/// When true, a refused purchase instantiates question_buy instead of playing cant.
	/// </summary>
	public bool question;

    /// <summary>
    /// Prefab spawned on a refused purchase when question is true. A new copy is created on every
    /// such press.
    /// </summary>
    public GameObject question_buy;

    //Display buttom for buying the selected player.
    void OnGUI()
    {
        //Set Depth and skin
        GUI.depth = depth;
        // GUI depth, skin and matrix are global and shared with other scripts' OnGUI, so they are
        // set on every call before anything is drawn.
        GUI.skin = guiSkin;

        //Scales the buttom relativly to the screen size
        float se_x = (Screen.width / native_width);
        // Screen.width is an int but native_width is a float, so this is float division. On a 1280
        // by 720 screen the factors are 1280/1920 = 0.667 and 720/1080 = 0.667.
        float se_y = (Screen.height / native_height);
        // With this matrix every Rect below is in reference units. For example, a rect at x 1500
        // lands at 1500 × 0.667 = 1000 pixels on a 1280-wide screen.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(se_x, se_y, 1));

        //Check if button should be active
        if (buttonActive == false)
        {
            // Reached only while the selected character is unowned. The landscape rectangle is
            // chosen when the width is exactly 800 pixels or the orientation is Landscape
            // (LandscapeLeft) or LandscapeRight; any other value, such as Portrait or
            // PortraitUpsideDown, uses the portrait rectangle.
            if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
            {
                // GUI.Button returns true only for the release event over its rect. So Button runs
                // once per tap, even though OnGUI is called several times per frame.
                if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
                {
                    Button();
                }
            }
            else if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
            {
                // Same action as the landscape branch; only the rectangle differs.
                Button();
            }
        }
    }

    //Active or deactivate buttons depending on whether the selected player is owned
    void Update()
    {
        // Each block compares the selection number with one ownership flag. A flag of 1 sets
        // buttonActive true and 0 sets it false; any other flag value leaves the previous frame's
        // result. Example: Player is 3 and Player03 is 0, so buttonActive becomes false and OnGUI
        // shows the buy button.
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
        // The blocks are separate ifs rather than else-ifs, but at most one can match because
        // Player holds a single value.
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
        // A purchase in Button sets the flag to 1, and the matching block here then sets
        // buttonActive true on the next frame, hiding this button.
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

        // Last block. For a Player value outside 1 to 22 no block matches, so buttonActive keeps
        // whatever it held before; its initial value is true, so nothing is drawn.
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

    //When buy button is pressed
    void Button()
    {
		// Compared with question below, so the prompt branch runs exactly when question is true.
		bool ifMessageEnabled = true;

        // Each block handles one selection number from 2 to 22. Selection 1 has no block here, so
        // a press while Player is 1 changes no state and plays no sound.
        if (Controller.Player == 2)
        {
            // The balance must be strictly greater than the price. With totalAmount 500 and a
            // price of 500 the purchase is refused; with 501 it succeeds and leaves 1.
            if (Controller.totalAmount > Controller.Player02Price)
            {
                // The price is taken first, then the ownership flag is set. After that, Update in
                // this script and in the continue button see the character as owned on the next
                // frame.
                Controller.totalAmount -= Controller.Player02Price;
                Controller.Player02 = 1;
				// PlayOneShot on the AudioSource attached to this object, so overlapping clips do
				// not cut each other off.
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				// Instantiate is given no position or parent, so the copy uses the prefab's own
				// transform. cant is not played on this path.
				Instantiate(question_buy);
			}
            else
            {
				// Reached only when funds are short and question is false.
				audio.PlayOneShot(cant);
            }
        }

        // Same pattern as the Player 2 block, using Player03Price and the Player03 flag.
        if (Controller.Player == 3)
        {
            if (Controller.totalAmount > Controller.Player03Price)
            {
                Controller.totalAmount -= Controller.Player03Price;
                Controller.Player03 = 1;
                audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 4)
        {
            if (Controller.totalAmount > Controller.Player04Price)
            {
                Controller.totalAmount -= Controller.Player04Price;
                Controller.Player04 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 5)
        {
            if (Controller.totalAmount > Controller.Player05Price)
            {
                Controller.totalAmount -= Controller.Player05Price;
                Controller.Player05 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 6)
        {
            if (Controller.totalAmount > Controller.Player06Price)
            {
                Controller.totalAmount -= Controller.Player06Price;
                Controller.Player06 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 7)
        {
            if (Controller.totalAmount > Controller.Player07Price)
            {
                Controller.totalAmount -= Controller.Player07Price;
                Controller.Player07 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				 audio.PlayOneShot(cant);
            }
        }
        // From here on, each block repeats the same three outcomes for its own price and flag: buy
        // and deduct, spawn the prompt, or play cant.
        if (Controller.Player == 8)
        {
            if (Controller.totalAmount > Controller.Player08Price)
            {
                Controller.totalAmount -= Controller.Player08Price;
                Controller.Player08 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 9)
        {
            if (Controller.totalAmount > Controller.Player09Price)
            {
                Controller.totalAmount -= Controller.Player09Price;
                Controller.Player09 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 10)
        {
            if (Controller.totalAmount > Controller.Player10Price)
            {
                Controller.totalAmount -= Controller.Player10Price;
                Controller.Player10 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				 audio.PlayOneShot(cant);
            }
        }


        if (Controller.Player == 11)
        {
            if (Controller.totalAmount > Controller.Player11Price)
            {
                Controller.totalAmount -= Controller.Player11Price;
                Controller.Player11 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				 audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 12)
        {
            if (Controller.totalAmount > Controller.Player12Price)
            {
                Controller.totalAmount -= Controller.Player12Price;
                Controller.Player12 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				 audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 13)
        {
            if (Controller.totalAmount > Controller.Player13Price)
            {
                Controller.totalAmount -= Controller.Player13Price;
                Controller.Player13 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				 audio.PlayOneShot(cant);
            }
        }

        // Only the block whose number equals Controller.Player can run, so one press charges at
        // most one price.
        if (Controller.Player == 14)
        {
            if (Controller.totalAmount > Controller.Player14Price)
            {
                Controller.totalAmount -= Controller.Player14Price;
                Controller.Player14 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				 audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 15)
        {
            if (Controller.totalAmount > Controller.Player15Price)
            {
                Controller.totalAmount -= Controller.Player15Price;
                Controller.Player15 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 16)
        {
            if (Controller.totalAmount > Controller.Player16Price)
            {
                Controller.totalAmount -= Controller.Player16Price;
                Controller.Player16 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
                audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 17)
        {
            if (Controller.totalAmount > Controller.Player17Price)
            {
                Controller.totalAmount -= Controller.Player17Price;
                Controller.Player17 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 18)
        {
            if (Controller.totalAmount > Controller.Player18Price)
            {
                Controller.totalAmount -= Controller.Player18Price;
                Controller.Player18 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
                audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 19)
        {
            if (Controller.totalAmount > Controller.Player19Price)
            {
                Controller.totalAmount -= Controller.Player19Price;
                Controller.Player19 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				 audio.PlayOneShot(cant);
            }
        }

        // A successful purchase changes totalAmount immediately. A second press on the same frame
        // would find the flag set but could still charge again, because Button itself does not
        // check ownership.
        if (Controller.Player == 20)
        {
            if (Controller.totalAmount > Controller.Player20Price)
            {
                Controller.totalAmount -= Controller.Player20Price;
                Controller.Player20 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				 audio.PlayOneShot(cant);
            }
        }

        if (Controller.Player == 21)
        {
            if (Controller.totalAmount > Controller.Player21Price)
            {
                Controller.totalAmount -= Controller.Player21Price;
                Controller.Player21 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				 audio.PlayOneShot(cant);
            }
        }

        // Last block. For Player values above 22, pressing the button neither charges nor plays a
        // sound.
        if (Controller.Player == 22)
        {
            if (Controller.totalAmount > Controller.Player22Price)
            {
                Controller.totalAmount -= Controller.Player22Price;
                Controller.Player22 = 1;
				audio.PlayOneShot(buy);
            }
			else if(question == ifMessageEnabled)
			{
				Instantiate(question_buy);
			}
            else
            {
				 audio.PlayOneShot(cant);
            }
        }
    }
}
