/*
 * Button only plays the audio clip attached to this object.
 */
using UnityEngine;

public class Location_Button_WatchAMovie : MonoBehaviour
{
	public void Button ()
	{
		audio.Play ();
	}
}
