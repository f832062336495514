/*
 * On a single touch that ends inside this object's GUI texture, plays the attached audio and
 * spawns both the ShowAds and backGroundLoadingHome prefabs.
 */
using UnityEngine;

[System.Serializable]
public class ButtonHome : MonoBehaviour
{	
	public GameObject ShowAds;
	public GameObject backGroundLoadingHome;
	 
	void Update ()
	{	
		if(Input.touchCount == 1)
		{		
		Touch touch = Input.touches[0];
			
		if (touch.phase == TouchPhase.Ended)
			{
				if(guiTexture.HitTest(touch.position))
				{
				audio.Play();	Instantiate (ShowAds);
				Instantiate (backGroundLoadingHome);
				}
			}								
		}
	}
	
}
