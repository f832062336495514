/*
 * An empty component whose Start and Update callbacks do nothing.
 */
using UnityEngine; using System.Collections;

public class ActivateGUI : MonoBehaviour
{
	public void Start(){
	
	}

	public void Update(){
		
	}
}
