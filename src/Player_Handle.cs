/*
 * Drives the rider in the main riding levels, and it is meant to sit on an object that Unity calls
 * Start, Update and the named event methods on. Start picks the engine sound and spawns the chosen
 * model as a child. Update moves the rider forward, eases the speed toward the turbo or base
 * value, steers by device tilt and keeps x inside the road limits. Pickup, overtake, finish and
 * crash methods play sounds, spawn effects and update Controller's score, lives and play flags.
 * The static crashed, turbo, health and speed fields are shared by every instance, so Start resets
 * them on each load.
 */
using UnityEngine;
using System.Collections;

public class Player_Handle : MonoBehaviour {
	public GameObject player_Object;
	public GameObject scoretable_next;
	public GameObject scoretable_ending;
	public GameObject scoretable_restart;
	public GameObject score_small;
	public GameObject score_medium;
	public GameObject score_big;
	public GameObject score_message_small;
	public AudioClip audio_finish;
	public AudioClip audio_score;
	public AudioClip audio_surpass;
	public AudioClip audio_powerup;
	public AudioClip audio_monsterkill;
	public AudioClip audio_crash;
	public AudioClip superMoto, customMoto, crossMoto;
	public GameObject effect_crash;
	public GameObject effect_powerup;
	public GameObject effect_monsterkill;
	/// <summary>
	/// Static, so it is shared with anything reading Player_Handle.crashed. It stops forward
	/// motion, steering and all scoring methods until Restart clears it.
	/// </summary>
	public static bool crashed = false;
	public float zRot = 0;	public float zRot2 = 0;
	/// <summary>
	/// Update clamps the x position to this range every frame, after steering.
	/// </summary>
	private float side_limit_right = 3.66f, side_limit_left = -0.75f;
	public GameObject[] player;
	public GameObject shoot_effect_big;
	public static bool turbo = false;
	public static int health = 10;
	/// <summary>
	/// Speed ranges from speed_start to speed_top. speed_actual is the value Update moves the rider
	/// by, in units per second.
	/// </summary>
	public static float speed_actual = 18, speed_start = 18, speed_top = 36;
	public int speed_show = 26;
	public virtual void Start () {
		// Models 1–3, 4–6 and 7–9 share one engine clip per group. Any other value keeps whatever
		// clip the AudioSource already had.
		if (Controller.Player==1 || Controller.Player == 2 || Controller.Player == 3)
		audio.clip = crossMoto;
		if (Controller.Player==4 || Controller.Player == 5 || Controller.Player == 6)
		audio.clip = customMoto;
		if (Controller.Player==7 || Controller.Player == 8 || Controller.Player == 9)
		audio.clip = superMoto;
		audio.Play();
		health = 10;
		// A value of 0 is moved to model 1 so the index below is not -1. The clip chosen above is
		// left as it was.
		if (Controller.Player==0) Controller.Player=1;
		// The prefab's own y and z are kept and only x is taken from this object. Parenting makes
		// the model follow the movement done in Update.
		GameObject player_Object_temp = (GameObject)Instantiate(player[Controller.Player-1]);
		Vector3 player_position = player_Object_temp.transform.position;
		player_position.x = transform.position.x;
		player_Object_temp.transform.position = player_position;
		player_Object_temp.transform.parent = transform;
		player_Object_temp.transform.name = "Player_Object";
		player_Object = player_Object_temp;
		speed_actual = 18; speed_start = 18; speed_top = 36;
		turbo = false;
		crashed = false;
	}
	public virtual void Update () {
		// health is only floored here, so a negative value set elsewhere shows as 0 from the next
		// frame on.
		if (health<0) health=0;
		speed_show = (int)speed_actual;
		if(!crashed){
			Vector3 forward_position = transform.position;
			forward_position.z = transform.position.z + speed_actual * Time.deltaTime;
			transform.position = forward_position;
		}
		// Without turbo, speed drops at 80 per second toward speed_start. With turbo it climbs at
		// 80 per second toward speed_top. Each frame adds or removes a full step, so the value can
		// pass the bound by up to one frame's step (1.6 at 50 fps).
		if(!turbo && speed_actual > speed_start && !crashed) speed_actual = speed_actual - 80 * Time.deltaTime;
		if(turbo && speed_actual < speed_top && !crashed) speed_actual = speed_actual + 80 * Time.deltaTime;
		// The engine pitch follows speed. At 18 the pitch is about 0.69, at 26 it is 1 and at 36
		// it is about 1.38.
		if(!crashed) audio.pitch = speed_actual/26; else audio.pitch = 1;
		if(Input.GetMouseButtonDown(0)) Jump();
		if(!crashed && Controller.canPlay){
			Vector3 side_position = transform.position;
			// Tilt sideways moves the rider against the sign of acceleration.y, at 18 units per
			// second for a full tilt of 1.
			side_position.x = transform.position.x + -Input.acceleration.y * Time.deltaTime  * 18;
			transform.position = side_position;
			float tempz = Input.acceleration.y * 90;
			// The lean angle eases toward tilt × 90 degrees. For example, a tilt of 0.5 targets 45
			// degrees and closes about 5×deltaTime of the gap each frame.
			zRot = Mathf.Lerp(zRot, tempz, Time.deltaTime * 5.0f);
			player_Object.transform.rotation = Quaternion.Euler(new Vector3(0.0f, -zRot/2, 0));			
			player_Object.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, zRot));			
		}
		if(transform.position.x > side_limit_right){
			Vector3 limit_position = transform.position;
			limit_position.x = side_limit_right;
			transform.position = limit_position;
		}
		if(transform.position.x < side_limit_left){
			Vector3 limit_position = transform.position;
			limit_position.x = side_limit_left;
			transform.position = limit_position;
		}
	}
	public virtual void Jump () {
		// Jump ignores crashed and canPlay, so a click always pushes the rigidbody up by an
		// impulse of 100.
		rigidbody.AddForce(new Vector3(0, 100, 0), ForceMode.Impulse);
	}
	/// <summary>
	/// Run as a coroutine. It stops play at once, then after one second shows the next-level table.
	/// Past level 12 it shows the ending table instead and wraps the level back to 1.
	/// </summary>
	public virtual IEnumerator Finish () {
		Controller.canPlay = false;
		Controller.finished=true;
		audio.Stop();
		audio.PlayOneShot(audio_finish);
		yield return new WaitForSeconds(1);
		if (Controller.level <= 12) Instantiate(scoretable_next);
		if (Controller.level > 12){Controller.level=1;Instantiate(scoretable_ending);}
	}
	public virtual void Score_S () {
		if (Controller.canPlay && !crashed){
		audio.PlayOneShot(audio_score);
		Instantiate(score_medium);
		// The points scale with Controller.times. For example, a times value of 3 gives 30.
		Controller.score = Controller.score + 10 * Controller.times;
		}
	}
	/// <summary>
	/// The guard is checked only before the half-second wait. The message is placed at the rider's
	/// x, one unit above and at the same z, then parented so it rides along.
	/// </summary>
	public virtual IEnumerator Surpass () {
		if (Controller.canPlay && !crashed){
		audio.PlayOneShot(audio_surpass);
		GameObject score_message_obj = (GameObject)Instantiate(score_message_small);
		Vector3 message_position = score_message_obj.transform.position;
		message_position.x = transform.position.x;
		score_message_obj.transform.position = message_position;
		message_position = score_message_obj.transform.position;
		message_position.y = (transform.position.y)+1;
		score_message_obj.transform.position = message_position;
		message_position = score_message_obj.transform.position;
		message_position.z = (transform.position.z);
		score_message_obj.transform.position = message_position;
		score_message_obj.transform.parent = transform;
		yield return new WaitForSeconds(0.5f);
		// This runs after the wait, so the points are added even if a crash happened during it.
		// overtakes grows by the same amount as score.
		Controller.score = Controller.score + 10 * Controller.times;
		Controller.overtakes = Controller.overtakes + 10 * Controller.times;
		}
	}
	public virtual void PowerUp () {
		if (Controller.canPlay && !crashed){
		audio.PlayOneShot(audio_powerup);	
		GameObject shooteffect = (GameObject)Instantiate(effect_powerup);
		shooteffect.transform.position = transform.position;
		// The power-up effect is placed one unit ahead on z. The Health and Lives variants put
		// theirs at the rider's own position.
		Vector3 effect_position = shooteffect.transform.position;
		effect_position.z = transform.position.z + 1;
		shooteffect.transform.position = effect_position;
		shooteffect.transform.parent = transform;
		}
	}
	public virtual void MonsterKill () {
		if (Controller.canPlay && !crashed){
		audio.PlayOneShot(audio_monsterkill);			
		GameObject shooteffect = (GameObject)Instantiate(effect_monsterkill);
		shooteffect.transform.position = transform.position;
		shooteffect.transform.parent = transform;
		}
	}
	public virtual void Health () {
		if (Controller.canPlay && !crashed){
			// Health is refilled to the full 10 and not added to.
			health = 10;
			audio.PlayOneShot(audio_powerup);
			GameObject shooteffect = (GameObject)Instantiate(effect_powerup);
			shooteffect.transform.position = transform.position;
			shooteffect.transform.parent = transform;
		}
	}
	public virtual void Lives () {
		if (Controller.canPlay && !crashed){
		Controller.lives = Controller.lives + 1;
		audio.PlayOneShot(audio_powerup);
		GameObject shooteffect = (GameObject)Instantiate(effect_powerup);
		shooteffect.transform.position = transform.position;
		shooteffect.transform.parent = transform;
		}
	}
	/// <summary>
	/// Clearing Controller.canPlay makes the guard reject any repeat call. Speed and health drop to
	/// 0 and the crash animation replaces the current one.
	/// </summary>
	public virtual IEnumerator Crash () {
if (Controller.canPlay){
	  player_Object.animation.Stop();
	  player_Object.animation.Play("Player_Crash");
	  speed_actual = 0;
	  health = 0;
      audio.Stop();
      speed_actual = 0;
      GameObject effectObject = (GameObject)Instantiate(effect_crash);
      // The crash effect is left unparented, so it stays where the crash happened. The big shoot
      // effect is parented to the rider instead.
      effectObject.transform.position = transform.position;
	  Controller.canPlay = false;
	  crashed = true;
	  audio.PlayOneShot(audio_crash);
	  GameObject shooteffect_big = (GameObject)Instantiate(shoot_effect_big);
	  shooteffect_big.transform.position = transform.position;
	  shooteffect_big.transform.parent = transform;
	  yield return new WaitForSeconds(1);
	// The restart table appears about two seconds after the crash: one second here and one in
	// ScoreTable.
	StartCoroutine(ScoreTable());
	}
	  }
	  /// <summary>
	  /// This undoes Crash's flags and spends one life. It does not check whether lives is already
	  /// at 0.
	  /// </summary>
	  public virtual void Restart () {
		  Controller.lives = Controller.lives-1;
		  health = 10;
		  speed_actual = speed_start;
		  audio.Play();
		  Controller.canPlay = true;
		  crashed = false;
	  }
	  public virtual IEnumerator ScoreTable () {
	  yield return new WaitForSeconds(1);
	  // A level that is already finished gets no restart table.
	  if (!Controller.finished) Instantiate(scoretable_restart);
	  }
}
