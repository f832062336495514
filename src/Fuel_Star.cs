/*
 * Removes its own object 0.1 seconds after starting, so it works as a short-lived effect.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fuel_Star : MonoBehaviour {

	public IEnumerator Start () 
	{
		yield return new WaitForSeconds(0.1f);
		Destroy(gameObject);
	}
}
