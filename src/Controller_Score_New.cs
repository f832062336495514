/*
 * Each frame during play, copies the shared score into this object's GUIText, so the shown value
 * freezes once the player crashes.
 */
using UnityEngine; using System.Collections;

public class Controller_Score_New : MonoBehaviour {


	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
		if( Controller.canPlay == true && Player_Handle.crashed == false)
		{
			GetComponent<GUIText>().text = Controller.score.ToString ();
		}
	}
}
