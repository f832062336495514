/*
 * Treasure pickup. When the Player touches it during play, it sets Player_Handle2.complete, plays
 * its audio, spawns the burst effect and attaches itself 1.2 units below the player. Once
 * Player_Handle2.crashed is set, every frame it detaches and becomes a solid physics body.
 */
using UnityEngine;

[System.Serializable]
public class Treasure_Trigger : MonoBehaviour {

	public GameObject child;
	public Transform player;
	public GameObject effect_star;
	
	public void Start () {

		player = GameObject.Find("Player").transform;
		
	}
	
	public void OnTriggerEnter (Collider other) 
	{
		if((Controller.canPlay == true)&&(other.transform.tag == "Player"))
		{
			Player_Handle2.complete = true;
			audio.Play();	
			
			GameObject stars_burst = Instantiate(effect_star) as GameObject;
			
			stars_burst.transform.position = transform.position;

			transform.position = new Vector3(other.transform.position.x, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, other.transform.position.y - 1.2f, transform.position.z);
			transform.position = new Vector3(transform.position.x, transform.position.y, other.transform.position.z);
			
			// Parenting after the move keeps the offset below the player as the player travels.
			transform.parent = other.transform;

		}
	}
	
	public void Update () 
	{

		if(Player_Handle2.crashed == true) 
		{
			rigidbody.isKinematic = false;
			collider.isTrigger = false;	
			transform.parent = null;
			
			// Physics.gravity is global, so this lowers gravity to 6 for every rigidbody in the
			// scene.
			Physics.gravity = new Vector3(0,-6,0);
		}
	}
}
