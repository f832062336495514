/*
 * Star pickup placed at one of two heights, -2 or 4, chosen at random on start. When the Player
 * touches it during play, it messages the player and the Score object, increments
 * ScoreTable_Stars.stars, spawns the burst effect at its own position and removes itself. While
 * the magnet is on, it is pulled toward a player within 8 units on z.
 */
using UnityEngine;

[System.Serializable]
public class Stars_Trigger : MonoBehaviour {

	public GameObject child;
	public Transform player;
	public GameObject effect_star;

	public AudioClip coins_01, coins_02;
	public GameObject score_sound;
	
	private int position 	= 1; 
	private int position_01 = -2; 
	private int position_02 = 4; 

	public void Start () 
	{
		// Range(1,3) yields only 1 or 2, matching the two height branches.
		position = Random.Range(1,3);
		
		if(position == 1)
		{
			transform.position = new Vector3(transform.position.x, position_01, transform.position.z); 
		}
		if(position == 2)
		{
			transform.position = new Vector3(transform.position.x, position_02, transform.position.z); 
		}
		
		player = GameObject.Find("Player").transform;
		score_sound = GameObject.Find("Score");
	}
	public void OnTriggerEnter (Collider other) 
	{
		if((Controller.canPlay == true)&&(other.transform.tag == "Player"))
		{
			other.SendMessage("Stars",SendMessageOptions.DontRequireReceiver);
			score_sound.SendMessage("Score_Sound",SendMessageOptions.DontRequireReceiver);

			ScoreTable_Stars.stars += 1;
			// The effect is placed before Destroy, since it takes this object's last position.
			GameObject stars_effect = Instantiate(effect_star) as GameObject;
			
			stars_effect.transform.position = transform.position;

			Destroy(gameObject);

		}
	}
	public void Update () 
	{
		if(Controller.magnet == true)
		{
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
