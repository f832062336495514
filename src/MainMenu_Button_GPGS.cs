/*
 * On a Button message, spawns gpgs unless Controller.showingQuestion is true.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu_Button_GPGS : MonoBehaviour
{
	public GameObject gpgs;
	
	void Button ()
	{
		if (!Controller.showingQuestion)
		Instantiate (gpgs);
	}
}
