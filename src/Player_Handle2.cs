/*
 * Controls the flying mode. Gravity is 0 and play is locked until the first tap or A key; that
 * press turns gravity on at -40 and starts the jump-driven flight. Update moves the flyer forward
 * while playing, drifts it slowly after Finish and lowers gravity after a crash. Hitting an object
 * tagged "obstacle" runs Crash, and both Crash and Finish show a score table after one second.
 */
using UnityEngine;
using System.Collections;

public class Player_Handle2 : MonoBehaviour {
	public float zRot = 0;	public float zRot2 = 0;
	private float limit_right = 3.1f, limit_left=-4.49f;
	public GameObject[] player;
	public AudioClip audio_score;
	public AudioClip audio_stars;
	public AudioClip audio_fly;
	public AudioClip audio_treasure;
	public AudioClip audio_finish;
	public AudioClip audio_crash;
	public GameObject effect_crash;
	public GameObject scoretable_next;
	public GameObject scoretable_restart;
	public GameObject player_object;
	public GameObject helicopter;
	/// <summary>
	/// The static flags are shared with other scripts and reset in Start. finished and crashed each
	/// stop forward flight and let Finish or Crash run only once.
	/// </summary>
	public static bool complete = false;
	public static bool finished = false;
	public static bool crashed = false;
	/// <summary>
	/// Selects the stronger jump in Jump: a vertical speed of 12 instead of 10.
	/// </summary>
	public bool doubleJump;
	public bool smoke = false;
	public GameObject smoke_object;
	public virtual void Start () {
	  complete = false;
	  finished = false;
	  crashed = false;
	  Controller.canPlay = false;
	  Physics.gravity = new Vector3(0,0,0);
	  GameObject player_Object_temp = (GameObject)Instantiate(player[Controller.Player-1]);
	  Vector3 player_position = player_Object_temp.transform.position;
	  player_position.x = transform.position.x;
	  player_Object_temp.transform.position = player_position;
	  player_Object_temp.transform.parent = transform;
	  player_Object_temp.transform.name = "Player_Object";
	  player_object = player_Object_temp;
	  helicopter = GameObject.Find("Helicopter");
	}
	public virtual void Update () {
		// The smoke flag limits this to the first click, so only one smoke trail is spawned and
		// parented.
		if(Input.GetMouseButtonDown(0) && !smoke){
			smoke = true;
			GameObject smoke_object2 = (GameObject)Instantiate(smoke_object);
			smoke_object2.transform.parent = transform;
		}

		if(Input.GetMouseButtonDown(0) && !crashed)
		if(transform.position.y<30){
		Controller.canPlay = true;
		if (!complete)Physics.gravity = new Vector3(0,-40,0);
		if (complete)Physics.gravity = new Vector3(0,-40,0);
		Jump();
		}
		if(Input.GetKeyDown(KeyCode.A) && !crashed)
		if(transform.position.y<30){
		Controller.canPlay = true;
		if (!complete)Physics.gravity = new Vector3(0,-40,0);
		if (complete)Physics.gravity = new Vector3(0,-40,0);
		Jump();
		}
		// After finishing, the flyer keeps drifting forward at 4 units per second. Finish also
		// makes the rigidbody kinematic, so gravity no longer pulls it down.
		if(finished){
		Vector3 finish_position = transform.position;
		finish_position.z = transform.position.z + 4 * Time.deltaTime;
		transform.position = finish_position;
		}
		if (Controller.canPlay && !finished && !crashed){
		Vector3 forward_position = transform.position;
		// Normal flight moves forward at 6 units per second. zRot is eased toward tilt × 90 but is
		// not applied to any transform here.
		forward_position.z = transform.position.z + 6 * Time.deltaTime;
		transform.position = forward_position;
		float tempz = Input.acceleration.y * 90;
		zRot = Mathf.Lerp(zRot, tempz, Time.deltaTime * 5.0f);
		}
		if (crashed)
		Physics.gravity = new Vector3(0,-6,0);
	}
	public virtual void Jump () {
		if (!finished){
			if (!doubleJump){
				// Jump sets the vertical speed outright instead of adding force, so tapping
				// mid-fall gives the same lift as tapping while rising.
				Vector3 velocity = rigidbody.velocity;
				velocity.y = 10;
				rigidbody.velocity = velocity;
			} else if(doubleJump){
				Vector3 velocity = rigidbody.velocity;
				velocity.y = 12;
				rigidbody.velocity = velocity;
			}
	  audio.PlayOneShot(audio_fly);
		}
	}
	public virtual void Score_S () {
		if (Controller.canPlay && !crashed){
	  audio.PlayOneShot(audio_score);			
	  Controller.score = Controller.score + 100 * Controller.times;
		}
	}
	public virtual void Stars () {
		if (Controller.canPlay && !crashed){
	  audio.PlayOneShot(audio_stars);			
	  Controller.score = Controller.score + 100 * Controller.times;
		}
	}
	public virtual IEnumerator Finish () {
	  if (!finished && !crashed){
	  // The 1000 finish bonus is not scaled by Controller.times, unlike the pickup points.
	  Controller.score = Controller.score + 1000;	//Add for finish
	  Controller.canPlay = false;
	  finished = true;
	  rigidbody.isKinematic = true;
	  audio.PlayOneShot(audio_finish);
	  yield return new WaitForSeconds(1);
	  ScoreTable_Next();
	}
	}
	public virtual IEnumerator Crash () {
		if (Controller.canPlay && !crashed){
		  audio.Stop();
		// The helicopter reference comes from GameObject.Find in Start. Its animation is stopped
		// here.
		helicopter.animation.Stop();
      GameObject effectObject = (GameObject)Instantiate(effect_crash);
      effectObject.transform.position = transform.position;
      effectObject.transform.parent = transform;
	  Controller.canPlay = false;
	  crashed = true;
	  audio.PlayOneShot(audio_crash);	
	  yield return new WaitForSeconds(1);
	  ScoreTable_Restart();
		}
	  }
	  public virtual void ScoreTable_Next () {
	  Instantiate(scoretable_next);
	  }
	  public virtual void ScoreTable_Restart () {
	  Instantiate(scoretable_restart);
	  }
	  public virtual void OnCollisionEnter (Collision other) {
		// Collisions are matched by tag. Any other tag is ignored.
		if (other.transform.tag == "obstacle") StartCoroutine(Crash());
	  }
}
