/*
 * Every frame, shows this renderer only while Player_Handle2 reports completion and no crash.
 */
using UnityEngine;

[System.Serializable]
public class Rope : MonoBehaviour {

	public void Update () 
	{
		if((Player_Handle2.complete == true)&&(Player_Handle2.crashed == false))
		{
			renderer.enabled = true;
		}
		else
		{
			renderer.enabled = false;
		}
	}
}
