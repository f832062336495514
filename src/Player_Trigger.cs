/*
 * Prints "OK" to the console when this object's trigger meets a collider named Collision_Sides.
 */
using UnityEngine;

public class Player_Trigger : MonoBehaviour {
	public GameObject shoot_effect;
	public virtual void Start () {
	
	}
		public virtual void OnTriggerEnter (Collider other) {
		   if (other.name == "Collision_Sides") print("OK");
		}
}
