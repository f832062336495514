/*
 * Shows a buy button for one locked level and spends the shared balance to unlock it. Each frame,
 * Update reads the Controller unlock flag for the chosen level into buttonActive. OnGUI draws the
 * scaled button only while that flag is still 0. A click calls Button, which deducts that level's
 * price from Controller.totalAmount and sets the flag to 1 when the balance is high enough,
 * playing the buy clip, or plays the cant clip otherwise. The change to the flag hides the button
 * on the next Update.
 */
using UnityEngine;

[System.Serializable]
public class Level_Button_BuyNow : MonoBehaviour
{
	public float native_width = 1920; 
	public float native_height = 1080;
	
	public float xPositionPortrait = 1.0f;
	public float yPositionPortrait = 1.0f;
	public float xSizePortrait	= 1.0f;
	public float ySizePortrait = 1.0f;
	
	public float xPositionLandScape = 1.0f;
	public float yPositionLandScape = 1.0f;
	public float xSizeLandScape	= 1.0f;
	public float ySizeLandScape = 1.0f;
	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	
	public int depth = 1;
	/// <summary>
	/// False means the level is still locked, which is the only state in which the button is drawn.
	/// </summary>
	public bool buttonActive = true;
	
	public AudioClip buy;
	public AudioClip cant;
	public GameObject question;
	
	/// <summary>
	/// Chooses which Controller level flag and price are read and written; values outside 2 to 12
	/// match no branch, so buttonActive keeps its last value and Button changes nothing.
	/// </summary>
	public int level = 2;
		
	void OnGUI ()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		// Scale from reference to real pixels, e.g. 1280 / 1920 = 0.667.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		
		
		// Scale-only matrix, so every rect below is given in 1920x1080 reference pixels.
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		
		// Hidden once the level is unlocked, because Update then sets buttonActive to true.
		if (buttonActive == false)
		{
		   // A screen exactly 800 pixels wide uses the landscape rect regardless of orientation.
		   if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.LandscapeLeft)
			{
			   
			  // Calls Button directly, so the purchase runs in this component without a message.
			  if (GUI.Button (new Rect (xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1))
			  {	Button();
			  }
		
			  
			  
			  
			}
			else
			if (GUI.Button (new Rect (xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1))
			{	Button();
			}
		}
		
	}
	
	void Update ()
	{
		// Only the branch that matches level runs; a flag of 0 means locked and any other value
		// means unlocked.
		if (level == 2)
		{
			if (Controller.level_02 == 0)
			{
				buttonActive = false;
			}
			
			else
			{
				buttonActive = true;
			}
		}
		
		
		if (level == 3)
		{
			if (Controller.level_03 == 0)
			{
				buttonActive = false;
			}
			
			else
			{
				buttonActive = true;
			}
		}
		
		if (level == 4)
		{
			if (Controller.level_04 == 0)
			{
				buttonActive = false;
			}
			
			else
			{
				buttonActive = true;
			}
		}
		
		if (level == 5)
		{
			if (Controller.level_05 == 0)
			{
				buttonActive = false;
			}
			
			else
			{
				buttonActive = true;
			}
		}
		
		if (level == 6)
		{
			if (Controller.level_06 == 0)
			{
				buttonActive = false;
			}
			
			else
			{
				buttonActive = true;
			}
		}
		
		if (level == 7)
		{
			if (Controller.level_07 == 0)
			{
				buttonActive = false;
			}
			
			else
			{
				buttonActive = true;
			}
		}
		
		if (level == 8)
		{
			if (Controller.level_08 == 0)
			{
				buttonActive = false;
			}
			
			else
			{
				buttonActive = true;
			}
		}
		
		if (level == 9)
		{
			if (Controller.level_09 == 0)
			{
				buttonActive = false;
			}
			
			else
			{
				buttonActive = true;
			}
		}
		
		if (level == 10)
		{
			if (Controller.level_10 == 0)
			{
				buttonActive = false;
			}
			
			else
			{
				buttonActive = true;
			}
		}
		
		if (level == 11)
		{
			if (Controller.level_11 == 0)
			{
				buttonActive = false;
			}
			
			else
			{
				buttonActive = true;
			}
		}
		
		if (level == 12)
		{
			if (Controller.level_12 == 0)
			{
				buttonActive = false;
			}
			
			else
			{
				buttonActive = true;
			}
		}
			
	}
	
	void Button()
	{
		
		if (level == 2)
		{
			// The balance must be strictly greater than the price: with totalAmount 100 and price
			// 100 the cant clip plays and nothing is deducted; with 150 the balance drops to 50.
			if (Controller.totalAmount > Controller.level_02_price)
			{
				Controller.totalAmount -= Controller.level_02_price;
				// Setting the flag makes the next Update turn buttonActive true, which stops OnGUI
				// drawing this button.
				Controller.level_02 = 1;
				
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);
			}
			
		}
		
		
		// Each remaining branch repeats the level 2 purchase using its own flag and price fields.
		if (level == 3)
		{
			if (Controller.totalAmount > Controller.level_03_price)
			{
				Controller.totalAmount -= Controller.level_03_price;
				Controller.level_03 = 1;
				
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);
			}
			
			
		}
		
		if (level == 4)
		{
			if (Controller.totalAmount > Controller.level_04_price)
			{
				Controller.totalAmount -= Controller.level_04_price;
				Controller.level_04 = 1;
				
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);
			}
			
		}
		
		if (level == 5)
		{
			if (Controller.totalAmount > Controller.level_05_price)
			{
				Controller.totalAmount -= Controller.level_05_price;
				Controller.level_05 = 1;
				
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);
			}
			
		}
		
		if (level == 6)
		{
			if (Controller.totalAmount > Controller.level_06_price)
			{
				Controller.totalAmount -= Controller.level_06_price;
				Controller.level_06 = 1;
				
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);
			}
			
		}
		
		if (level == 7)
		{
			if (Controller.totalAmount > Controller.level_07_price)
			{
				Controller.totalAmount -= Controller.level_07_price;
				Controller.level_07 = 1;
				
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);
			}
			
		}
		
		if (level == 8)
		{
			if (Controller.totalAmount > Controller.level_08_price)
			{
				Controller.totalAmount -= Controller.level_08_price;
				Controller.level_08 = 1;
				
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);
			}
			
		}
		
		if (level == 9)
		{
			if (Controller.totalAmount > Controller.level_09_price)
			{
				Controller.totalAmount -= Controller.level_09_price;
				Controller.level_09 = 1;
				
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);
			}
			
		}
		
		if (level == 10)
		{
			if (Controller.totalAmount > Controller.level_10_price)
			{
				Controller.totalAmount -= Controller.level_10_price;
				Controller.level_10 = 1;
				
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);
			}
			
		}
		
		if (level == 11)
		{
			if (Controller.totalAmount > Controller.level_11_price)
			{
				Controller.totalAmount -= Controller.level_11_price;
				Controller.level_11 = 1;
				
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);
			}
			
		}
		
		// Last branch; a level above 12 reaches none of them, so no clip plays and nothing
		// changes.
		if (level == 12)
		{
			if (Controller.totalAmount > Controller.level_12_price)
			{
				Controller.totalAmount -= Controller.level_12_price;
				Controller.level_12 = 1;
				
				audio.PlayOneShot(buy);
			}
			
			else
			{
				audio.PlayOneShot(cant);
			}
			
		}
		
	}
}
