/*
 * Keeps this object 60 units ahead of the Player on z. Each time it has moved 120 units past its
 * last mark, it spawns a random vehicle prefab at its own depth, unless Player_Handle reports a
 * crash. Start must find the Player object, because Update and Emitt read its position every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class Coins_Emitter_Holder : MonoBehaviour {

	public GameObject player;
	
	private float distanceFromPlayer = 60.0f;
	
	public GameObject[] vehicles;
	 private float time;
	 public int vehiclesQTY = 1;
	 public float count_start;
	 public float count_actual;
	 
	public void Start () 
	{
		player = GameObject.Find("Player");
		
		time = Random.Range(4,6);
		
		float z = player.transform.position.z + distanceFromPlayer;
		transform.position = new Vector3(transform.position.x, transform.position.y, z);
		
		count_start = transform.position.z;
	}

	public void Update () 
	{
		float z = player.transform.position.z + distanceFromPlayer;
		transform.position = new Vector3(transform.position.x, transform.position.y, z);
		
		count_actual = transform.position.z;
		// Example: with the mark at 60, the next spawn fires once z passes 180, and the mark then
		// moves to that z.
		if(count_actual > (count_start + 120))
		{
			count_start = transform.position.z;
			
			Emitt();
		}	
	}
	public void Emitt() 
	{
		if(Player_Handle.crashed == false)
		{
			GameObject vehicles_object = Instantiate(vehicles[Random.Range(0,vehiclesQTY)]) as GameObject;
			vehicles_object.transform.position = new Vector3(vehicles_object.transform.position.x, vehicles_object.transform.position.y, transform.position.z);
		}
	}
}
