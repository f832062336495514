using UnityEngine;

[System.Serializable]
public class Wheels_obj : MonoBehaviour {

	public float rotation = 4f;
	public int destroy;

	public void Update () 
	{
		var _true = true;

		if(Selection_Button_Wheel.destroy_wheels == _true) 
		{
			Destroy(gameObject);
		}
		
		float x_float = -transform.parent.localScale.x / 1;
		transform.localScale = new Vector3(x_float, transform.localScale.y, transform.localScale.z);
		
		float y_float = transform.parent.localScale.y / 1.6f;
		transform.localScale = new Vector3(transform.localScale.x, y_float, transform.localScale.z);
		
		float z_float = transform.parent.localScale.z / 1.6f;
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, z_float);
	}
}
