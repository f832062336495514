/*
 * Pickup that rolls a weapon number at start. When the Player touches it, it sends the matching
 * Weapon_0N message to the Weapon_Emitter object and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Fuel_Trigger : MonoBehaviour {

	public int weapon_number = 2;
	
	public GameObject weapon_emitter;
	
	public void Start () 
	{
		// The upper bound 5 is exclusive, so only 1 to 4 come out, and each has a branch below.
		weapon_number = Random.Range(1,5);
		weapon_emitter = GameObject.Find("Weapon_Emitter");
	}
	
	public void OnTriggerEnter (Collider other) 
	{
		if(other.transform.tag == "Player")
		{
			if(weapon_number == 1)
			{
				weapon_emitter.SendMessage("Weapon_01",SendMessageOptions.DontRequireReceiver);
				Destroy(gameObject);
			}
			if(weapon_number == 2)
			{
				weapon_emitter.SendMessage("Weapon_02",SendMessageOptions.DontRequireReceiver);
				Destroy(gameObject);
			}
			if(weapon_number == 3)
			{
				weapon_emitter.SendMessage("Weapon_03",SendMessageOptions.DontRequireReceiver);
				Destroy(gameObject);
			}
			if(weapon_number == 4)
			{
				weapon_emitter.SendMessage("Weapon_04",SendMessageOptions.DontRequireReceiver);
				Destroy(gameObject);
			}
		}
	}
}
