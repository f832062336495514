/*
 * Picks one of three lanes at random when it starts. Every frame after that, it snaps the local x
 * position to the value set for that lane.
 */
using UnityEngine; using System.Collections;

public class ChangePosition : MonoBehaviour
{
	public int position = 2;
	public float position_01;
	public float position_02;
	public float position_03;
	
	public void Start(){
	
		// With int arguments, Random.Range excludes the maximum, so this yields 1, 2 or 3.
		position = Random.Range(1,4);
	}
	
	public void Update () 
	{
		if(position == 1){
			Vector3 localPosition = transform.localPosition;
			localPosition.x = position_01;
			transform.localPosition = localPosition;
		}
		if(position == 2){
			Vector3 localPosition = transform.localPosition;
			localPosition.x = position_02;
			transform.localPosition = localPosition;
		}
		if(position == 3){
			Vector3 localPosition = transform.localPosition;
			localPosition.x = position_03;
			transform.localPosition = localPosition;
		}
	}
}
