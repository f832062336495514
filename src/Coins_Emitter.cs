/*
 * Spawns one random prefab from the coins array on start and moves it to this emitter's z depth.
 */
using UnityEngine;

[System.Serializable]
public class Coins_Emitter : MonoBehaviour {

	public GameObject[] coins;
	public int coinsQTY = 1;

	public void Start () 
	{
		// Integer Random.Range excludes its upper bound, so coinsQTY 3 picks index 0, 1 or 2.
		GameObject coins_object = Instantiate(coins[Random.Range(0,coinsQTY)]) as GameObject;
		coins_object.transform.position = new Vector3(coins_object.transform.position.x, coins_object.transform.position.y, transform.position.z);
	}
}
