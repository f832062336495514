/*
 * Sends SetInt to the Controller, requests an interstitial ad, waits three seconds, then reloads
 * the current level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Loading_Restart : MonoBehaviour{
	
	
	public GameObject controller;

	public virtual IEnumerator  Start (){
		
		controller = GameObject.Find("Controller");
		controller.SendMessage("SetInt", SendMessageOptions.DontRequireReceiver);
		AdmobAd.Instance().ShowInterstitialAd();
		yield return new WaitForSeconds (3);
		// Scene index is the level number plus 2, so level 1 loads scene 3.
		Application.LoadLevel(Controller.level +2);

		
	}

}
