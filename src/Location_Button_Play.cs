/*
 * Button spawns the loading prefab only while Controller.showingQuestion is false.
 */
using UnityEngine;

public class Location_Button_Play : MonoBehaviour 
{
	public GameObject loading;

	public void Button ()
	{
		if (Controller.showingQuestion==false)
			Instantiate (loading);
	}
}
