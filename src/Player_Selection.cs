/*
 * Holds one static height value shared across scripts. Start does nothing.
 */
using UnityEngine;

public class Player_Selection : MonoBehaviour {
	public static float height= -0.08087275f;
	public virtual void Start () {
	}
}
