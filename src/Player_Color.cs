using UnityEngine;

public class Player_Color : MonoBehaviour {
	public static int color = 1;
}
