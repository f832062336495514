/*
 * Destroys this game object destroyTime seconds after it starts.
 */
using UnityEngine; using System.Collections;

public class destroyThisTimed : MonoBehaviour
{
	public float destroyTime = 5;
	
	public void Start () 
	{
		Destroy (gameObject, destroyTime);
	}
	
	public void Update () 
	{
	
	}
}
