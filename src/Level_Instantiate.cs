/*
 * Spawns level[Level_Creator.level_number] on Start, then destroys its own GameObject.
 */
using UnityEngine;

[System.Serializable]
public class Level_Instantiate : MonoBehaviour
{
	public GameObject[] level;
	public int levelQTY = 3;
	
	void Start ()
	{
		Instantiate(level[Level_Creator.level_number]);
		Destroy(gameObject);
	}
}
