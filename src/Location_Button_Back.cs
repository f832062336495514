/*
 * Loads the Selection scene from Button or when Escape is released.
 */
using UnityEngine;

public class Location_Button_Back : MonoBehaviour
{
	public void Button ()
	{
		Application.LoadLevel ("Selection");
	}
	
	
	public void Update ()
	{
		if (Input.GetKeyUp (KeyCode.Escape) ) 
		{
			Application.LoadLevel ("Selection");
		}
	}
}
