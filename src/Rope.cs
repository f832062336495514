using UnityEngine;

[System.Serializable]
public class Rope : MonoBehaviour {

	public void Update () 
	{
		var _true = true;
		
		if((Player_Handle2.complete == _true)&&(Player_Handle2.crashed == false))
		{
			renderer.enabled = true;
		}
		else
		{
			renderer.enabled = false;
		}
	}
}
