/*
 * Destroys any earlier object named Player_SkateBoard, then takes that name itself so later copies
 * can find and replace it.
 */
using UnityEngine;

public class Player_Selection_SkateBoard : MonoBehaviour {
	public virtual void Start () {
	  Destroy(GameObject.Find("Player_SkateBoard"));
	  transform.name = "Player_SkateBoard";
	}
}
