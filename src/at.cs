/*
 * Plays a scoring sound whose pitch rises by 0.2 with each Score_Sound call. pitch_change decays
 * at 30 per second, and once it is below 1 the pitch returns to 1.
 */
using UnityEngine;

[System.Serializable]
public class at : MonoBehaviour {

	public float pitch_change;
	
	public void Start () 
	{
		pitch_change = 0;
	}
	
	public void Update () 
	{
		if(pitch_change > 0)
		{
			pitch_change -= 30 * Time.deltaTime;
		}
		
		if(pitch_change	< 1)
		{
			audio.pitch = 1f;
		}
	}
	
	public void Score_Sound()
	{
		audio.Play();
		audio.pitch = audio.pitch + 0.2f;
		// Each call adds 10, which lasts about a third of a second, so rapid calls stack the
		// pitch.
		pitch_change += 10;
	}
}
