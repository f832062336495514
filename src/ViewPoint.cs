/*
 * After Player_Handle reports a crash, moves this object forward on world z at 8 units per second
 * until its local z reaches 10.
 */
using UnityEngine;

[System.Serializable]
public class ViewPoint : MonoBehaviour {

	public void Update () 
	{
		if(Player_Handle.crashed == true) 
		{
			if(transform.localPosition.z < 10)
			{
				transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 8 * Time.deltaTime);
			}
		}
	}
}
