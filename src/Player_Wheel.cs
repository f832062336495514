/*
 * Builds a wheel model under this object from the saved wheel choice and size, and ties this
 * object's scale to that size. Start loads both values from PlayerPrefs and then spawns the wheel.
 * Each later rebuild is driven by the shared wheel_update counter, and both values are saved back
 * after every build.
 */
using UnityEngine;

[System.Serializable]
public class Player_Wheel : MonoBehaviour {

	public GameObject[] wheel_obj;
	[System.NonSerialized]
	public static int wheel_update;

	public bool R = true;
	public bool front;
	public float wheel_size_min = 1;
	public float wheel_size_max = 1;
	[System.NonSerialized]
	public static int   wheel      = 1;
	[System.NonSerialized]
	public static float wheel_size = 1;
	
	public void Start() 
	{
		wheel 		= PlayerPrefs.GetInt	("wheel");
		wheel_size 	= PlayerPrefs.GetFloat	("wheel_size");
		
		// PlayerPrefs returns 0 for a missing key, so a first run falls back to wheel 1 and size
		// 1.
		if(wheel == 0) wheel = 1;
		if(wheel_size == 0) wheel_size = 1;
		
		WheelUpdate();
	}
	public void WheelUpdate () 
	{
		if(R == true)
		{
			// wheel counts from 1, so wheel 1 uses wheel_obj[0].
			GameObject obj_right = Instantiate(wheel_obj[wheel - 1]) as GameObject;
			obj_right.transform.localScale 	= new Vector3(wheel_size, obj_right.transform.localScale.y, obj_right.transform.localScale.z);
			obj_right.transform.position 		= transform.position;
			obj_right.transform.rotation 		= transform.rotation;
			obj_right.transform.parent		= transform;
		}
		else
		{
			GameObject obj_left = Instantiate(wheel_obj[wheel - 1]) as GameObject;
			obj_left.transform.localScale 	= new Vector3(wheel_size, obj_left.transform.localScale.y, obj_left.transform.localScale.z);
			obj_left.transform.position 		= transform.position;
			obj_left.transform.rotation 		= transform.rotation;
			obj_left.transform.parent		= transform;
		}

		PlayerPrefs.SetInt		("wheel",wheel);
		PlayerPrefs.SetFloat	("wheel_size",wheel_size);
	}

	public void Update () 
	{
		// The counter is static, so every Player_Wheel draws from one count, and each decrement
		// gives a single rebuild to whichever instance runs first.
		if(wheel_update > 0)
		{
			wheel_update -= 1;
			WheelUpdate ();
		}
		
		// x is fixed at 1.2 while y and z follow wheel_size times 1.3; size 1 gives 1.2, 1.3, 1.3.
		transform.localScale = new Vector3 (1.2f, transform.localScale.y, transform.localScale.z); 
		
		transform.localScale = new Vector3(transform.localScale.x, wheel_size * 1.3f, transform.localScale.z);   
		
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, wheel_size * 1.3f); 
		
		// A size above 1.328 is reset to 1.04 together with Player_Selection.height, and both are
		// saved.
		if(wheel_size > 1.328f) 
		{
			wheel_size = 1.04f;
			Player_Selection.height = -0.08087275f;
			PlayerPrefs.SetFloat	("wheel_size",wheel_size);
			PlayerPrefs.SetFloat	("Player_Moto_Selection",Player_Selection.height);
		}
	}
}
