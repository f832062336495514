/*
 * While the shared player speed is above 40, slides this object right at 4 units per second and
 * clamps it at x 0.5. At 40 or below, it slides left and stops once x is no longer above -0.4,
 * which can overshoot by up to one frame's step.
 */
using UnityEngine; using System.Collections;

public class Controller_HighSpeed_Holder : MonoBehaviour
{
	
	public void Start ()
	{
	}
	
	public void Update () 
	{
		if (Controller.Player_speed > 40) 
		{
			if (transform.position.x < 0.5f) 
			{
				Vector3 position = transform.position;
				position.x = transform.position.x + 4 * Time.deltaTime;
				transform.position = position;
			}
				
			if (transform.position.x > 0.5f) 
			{
				Vector3 position = transform.position;
				position.x = 0.5f;
				transform.position = position;
			}
		} 
		else 
		{
			if (transform.position.x > -0.4f) 
			{
				Vector3 position = transform.position;
				position.x = transform.position.x - 4 * Time.deltaTime;
				transform.position = position;
			}
		}
	}
}
