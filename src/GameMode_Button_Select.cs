/*
 * On a Button message, plays its sound and sets Controller.gameMode to this component's gameMode,
 * but only when the matching Controller.gameMode0N flag equals 1.
 */
using UnityEngine;

[System.Serializable]
public class GameMode_Button_Select : MonoBehaviour
{
	public int gameMode = 1;
	
	void Button ()
	{
		audio.Play();
		if (gameMode == 1 && Controller.gameMode01 == 1)
		{
			Controller.gameMode = 1;
		}
		
		if (gameMode == 2 && Controller.gameMode02 == 1)
		{
			Controller.gameMode = 2;
		}
		
		if (gameMode == 3 && Controller.gameMode03 == 1)
		{
			Controller.gameMode = 3;
		}
		
		if (gameMode == 4 && Controller.gameMode04 == 1)
		{
			Controller.gameMode = 4;
		}
	}
}
