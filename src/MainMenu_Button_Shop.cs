/*
 * On a Button message with no question showing, plays its sound and loads Selection.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu_Button_Shop : MonoBehaviour
{
	public GameObject config;
	 
	void Button ()
	{
		if (!Controller.showingQuestion)
		{
			audio.Play();
			Application.LoadLevel("Selection");
		}
	}
}
