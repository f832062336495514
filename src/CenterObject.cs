/*
 * Once on start, sets this object's x position to centerPosition and leaves y and z as they are.
 */
using UnityEngine; using System.Collections;

public class CenterObject : MonoBehaviour {

	public float centerPosition = 1.0f;
	
	// Use this for initialization
	public void Start () {
		Vector3 position = transform.position;
		position.x = centerPosition;
		transform.position = position;
	}
}
