/*
 * Waits the given number of seconds in a coroutine, then destroys its own game object.
 */
using UnityEngine; using System.Collections;

public class DestroyAfterSeconds : MonoBehaviour
{
	public float seconds = 5;
	
	public IEnumerator Start () 
	{
		yield return new WaitForSeconds ( seconds);
		Destroy (gameObject);
	}
}
