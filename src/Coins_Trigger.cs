/*
 * Pickup that, while play is allowed, sends a Score_S message to the Player-tagged collider, asks
 * the Score object to play its sound, and removes itself. While the magnet is on, it slides toward
 * the player whenever it is within 8 units on z.
 */
using UnityEngine;

[System.Serializable]
public class Coins_Trigger : MonoBehaviour {

	public GameObject child;
	public Transform player;
	public GameObject effect_star;
	
	public AudioClip coins_01, coins_02;
	public GameObject score_sound;

	public void Start () 
	{
		player = GameObject.Find("Player").transform;
		score_sound = GameObject.Find("Score");
	}

	public void OnTriggerEnter (Collider other) 
	{
		if((Controller.canPlay == true)&&(other.transform.tag == "Player"))
		{
			other.SendMessage("Score_S",SendMessageOptions.DontRequireReceiver);
			score_sound.SendMessage("Score_Sound",SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
				
		}
	}
	
	public void Update () 
	{
		if(Controller.magnet == true)
		{
			// The pull window is the player's z plus or minus 8, and movement is capped at 20
			// units per second.
			if(transform.position.z <= player.transform.position.z + 8)
			{
				if(transform.position.z >= player.transform.position.z - 8)
				{
					transform.position = Vector3.MoveTowards(transform.position,player.position,Time.deltaTime * 20);
				}
			}		
		}
	}
}
