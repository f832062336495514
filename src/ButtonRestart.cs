/*
 * On a single touch that ends inside this object's GUI texture, plays the attached audio and
 * spawns the backGroundLoading prefab.
 */
using UnityEngine;

[System.Serializable]
public class ButtonRestart : MonoBehaviour
{	
	public GameObject backGroundLoading;
	 
	void Update ()
	{	
		if(Input.touchCount == 1)
		{		
		Touch touch = Input.touches[0];
			
			if (touch.phase == TouchPhase.Ended)
			{
				if(guiTexture.HitTest(touch.position))
				{
				audio.Play();	Instantiate (backGroundLoading);
				}
			}								
		}
	}
}
