/*
 * Loads the MainMenu scene on a Button message or when Escape is released.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Back : MonoBehaviour
{
	void Button ()
	{
		Application.LoadLevel("MainMenu"); 
	}
	
	void Update ()
	{
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel("MainMenu");
		}
	}
}
