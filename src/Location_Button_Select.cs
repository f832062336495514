/*
 * Button stores the chosen level in Controller.level, plays this object's sound, then spawns the
 * loading prefab.
 */
using UnityEngine;

public class Location_Button_Select : MonoBehaviour 
{
	//Which level do I want to play?
	public int level= 1;
	
	public GameObject loading;
	
	public void Button ()
	{
		///Setting the level:
		if (level == 1) Controller.level = 1;
		
		
		if (level == 2)
		{
			Controller.level = 2;
			if(Controller.level_02 == 1)Controller.level = 2;
		}
		
		if (level == 3)
		{
			Controller.level = 3;
			if(Controller.level_03 == 1)Controller.level = 3;
		}
		
		if (level == 4)
		{
			Controller.level = 4;
			if(Controller.level_04 == 1)Controller.level = 4;
		}
		
		
		// From level 5 up, Controller.level changes only when the matching level_NN flag is 1.
		// Otherwise, or for a level outside 1 to 12, it keeps its old value, yet the sound and
		// loading still happen.
		if (level == 5 && Controller.level_05 == 1) Controller.level = 5;
	
		if (level == 6 && Controller.level_06 == 1) Controller.level = 6;
		
		if (level == 7 && Controller.level_07 == 1) Controller.level = 7;
		
		if (level == 8 && Controller.level_08 == 1) Controller.level = 8;
		
		if (level == 9 && Controller.level_09 == 1) Controller.level = 9;
		
		if (level == 10 && Controller.level_10 == 1) Controller.level = 10;
		
		if (level == 11 && Controller.level_11 == 1) Controller.level = 11;
		
		if (level == 12 && Controller.level_12 == 1) Controller.level = 12;
		
		
		//Playing the sound:
		audio.Play ();
		//Loading the Level:
		Instantiate (loading);
	}	
}
