/*
 * Plays this object's sound and loads MainMenu when its GUI texture is clicked, checked in Update,
 * or its collider is clicked.
 */
using UnityEngine;

public class Location_Button_Home : MonoBehaviour
{
	public void Update ()
	{
		if (Input.GetMouseButtonUp (0))
		{
			//Check for a hit:
			if (guiTexture.HitTest (Input.mousePosition)) 
			{
				audio.Play ();
				Application.LoadLevel ("MainMenu");
			}
			
		}	
	}
	
	//Alternative 2:
	public void OnMouseDown () 
	{
		audio.Play ();
		Application.LoadLevel ("MainMenu");
	}
}
