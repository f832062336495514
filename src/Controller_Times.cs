/*
 * An empty component whose Start and Update callbacks do nothing.
 */
using UnityEngine; using System.Collections;

public class Controller_Times : MonoBehaviour {


	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
		
	}
}
