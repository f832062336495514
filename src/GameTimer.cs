/*
 * Counts a static time down from time_set while play runs, and Update reacts once to each
 * threshold: it spawns the warning below 10 and sends Crash to Player at zero.
 */
using UnityEngine;
using System.Collections;

public class GameTimer : MonoBehaviour {
	
	public float time_set = 30;
	
	[System.NonSerialized]
	public static float time = 30;
	
	public bool warned;
	public GameObject warning;
	public GameObject timesup;
	public bool istimeup;
	
	public GameObject player;
	
	void Start ()
	{
		player = GameObject.Find("Player");
		time = time_set;
		StartCoroutine(Timer());
	}

	void Update ()
	{
		if(time < 10 && !warned)
		{
			warned = true;
			Instantiate(warning);
		}
		if(time <= 0 && !istimeup)
		{
			istimeup = true;
			player.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	IEnumerator Timer()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.1f);
			// Repeated 0.1 steps can pass slightly below zero, which is why Update tests <= 0.
			if(Controller.canPlay == true && time > 0 && Player_Handle2.finished == false && Player_Handle2.crashed == false)
				time -= 0.1f;
		}
	}
}
