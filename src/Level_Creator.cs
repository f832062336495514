/*
 * When the player enters this trigger, it spawns a level section distance ahead on z of the last
 * recorded position, then removes itself.
 */
using UnityEngine;

public class Level_Creator : MonoBehaviour {

	public GameObject[] level;
	public int levelQTY = 3;
	
	[System.NonSerialized]
	public static int level_count = 1;
	
	[System.NonSerialized]
	public static bool changeLevel;
	[System.NonSerialized]
	public static int level_number;
	
	public GameObject player;
	
	public float distance;

	void Start ()
	{
		level_count ++;
		player = GameObject.Find("Player");
		// Each spawned section's Start overwrites this shared z, so the next spawn follows the
		// newest section.
		Controller.levelPositionZ = transform.parent.position.z;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			GameObject newLevel = (GameObject)Instantiate(level[level_number]);
			Vector3 newPosition = newLevel.transform.position;
			newPosition.z = Controller.levelPositionZ + distance;
			newLevel.transform.position = newPosition;
			// Destroying the trigger ensures one pass spawns one section.
			Destroy(gameObject);
		}
	}
}
