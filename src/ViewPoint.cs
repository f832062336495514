using UnityEngine;

[System.Serializable]
public class ViewPoint : MonoBehaviour {

	public void Update () 
	{
		var _true = true;
		if(Player_Handle.crashed == _true) 
		{
			if(transform.localPosition.z < 10)
			{
				float z_float = transform.position.z + 8 * Time.deltaTime;
				transform.position = new Vector3(transform.position.x, transform.position.y, z_float);
			}
		}
	}
}
