/*
 * Sends Finish to any collider tagged Player that enters this trigger.
 */
using UnityEngine;

public class FinishLine : MonoBehaviour {

	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.transform.tag == "Player")
			other.SendMessage("Finish", SendMessageOptions.DontRequireReceiver);
	}
}
