/*
 * Every frame, destroys itself once Selection_Button_Wheel.destroy_wheels is set, and otherwise
 * mirrors x and scales y and z from its parent's scale.
 */
using UnityEngine;

[System.Serializable]
public class Wheels_obj : MonoBehaviour {

	public float rotation = 4f;
	public int destroy;

	public void Update () 
	{
		if(Selection_Button_Wheel.destroy_wheels == true) 
		{
			Destroy(gameObject);
		}
		
		// Example: a parent scale of 1.2, 1.3, 1.3 gives -1.2, 0.8125, 0.8125.
		transform.localScale = new Vector3(-transform.parent.localScale.x, transform.localScale.y, transform.localScale.z);
		
		transform.localScale = new Vector3(transform.localScale.x, transform.parent.localScale.y / 1.6f, transform.localScale.z);
		
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.parent.localScale.z / 1.6f);
	}
}
