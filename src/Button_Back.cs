/*
 * Spawns the loading prefab on a Button message or an Escape press, but only while
 * Controller.showingQuestion is false.
 */
using UnityEngine;

[System.Serializable]
public class Button_Back : MonoBehaviour
{
	public GameObject loading;
	
	void Button ()
	{
		if (!Controller.showingQuestion)
		Instantiate (loading);
	}
	
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if (!Controller.showingQuestion)
			Instantiate (loading);
		}
	}
}
