/*
 * Destroys its parent object when the Player leaves this trigger volume.
 */
using UnityEngine;

[System.Serializable]
public class Level_Destructor : MonoBehaviour {

	public void OnTriggerExit (Collider other) 
	{
		if(other.transform.tag == "Player")
		{
			Destroy(transform.parent.gameObject);
		}
	}
}
