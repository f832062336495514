/*
 * Holds height settings for the player model: static height values shared by every instance, plus
 * per-object min and max values.
 */
using UnityEngine;

public class Player_Object : MonoBehaviour {
	public GameObject player;
	public static float height = 0;
	public static int height_number = 1;
	public float height_min = 0;
	public float height_max = 0;
	public virtual void Start () {

	}
	public virtual void Update () {

	}
}
