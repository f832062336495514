/*
 * Sends SetInt to the Controller object, waits 0.4 seconds, then loads the main menu scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Loading_Home : MonoBehaviour{
	
	
	public GameObject controller;
	
	public virtual IEnumerator  Start (){
		
		controller = GameObject.Find("Controller");
		controller.SendMessage("SetInt", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds (0.4f);
		Application.LoadLevel("MainMenu");

		
	}
	
}
