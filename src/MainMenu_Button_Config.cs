/*
 * On a Button message with no question showing, plays its sound and spawns config.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu_Button_Config : MonoBehaviour
{
	public GameObject config;
	
	void Button ()
	{
		if (!Controller.showingQuestion)
		{
			audio.Play();
			Instantiate(config);
		}
	}
}
