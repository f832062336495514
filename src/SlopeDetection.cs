/*
 * Every frame, casts a ray straight down up to 1000 units against one collider and tilts this
 * object so its up axis matches the normal of the surface hit.
 */
using UnityEngine;

[System.Serializable]
public class SlopeDetection : MonoBehaviour {

	public Collider someCollider;

	public void Start () {}
	public void Update () 
	{
		RaycastHit hit;
		
		var ray = new Ray(transform.position, Vector3.down);
		
		if (someCollider.Raycast (ray, out hit, 1000.0f))
			transform.rotation = Quaternion.FromToRotation(transform.up, hit.normal) * transform.rotation; 
	}
}
