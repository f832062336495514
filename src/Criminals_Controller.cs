using UnityEngine;

public class Criminals_Controller : MonoBehaviour {
	public static int criminals;
}
