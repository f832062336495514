/*
 * Loads the current level's scene after sending SetInt and waiting three seconds. A level of 0 is
 * treated as level 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Loading_Start : MonoBehaviour{
	
	
	public GameObject controller;
	
	public virtual IEnumerator  Start (){
		
		// Set before SetInt is sent, so the Controller receives level 1 rather than 0.
		if (Controller.level == 0)
			Controller.level = 1;
		controller = GameObject.Find("Controller");
		controller.SendMessage("SetInt", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds (3);
		// Checked again after the wait, so the lowest scene index loaded is 3.
		if (Controller.level == 0)
			Controller.level = 1;
		Application.LoadLevel(Controller.level +2);
		

		
	}
	
}
