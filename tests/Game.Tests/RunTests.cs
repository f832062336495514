/*
 * Checks the run itself: the set-up of a run, the motorbike rider and the helicopter flyer. Rider
 * and Flyer build players from prefabs and static choices such as Controller.Player, then the
 * tests set static flags, send game messages and advance time. They check the shared Controller,
 * Player_Handle and Player_Handle2 state and the tables that follow crashes and finishes. Many
 * results depend on earlier steps, so statements within a test must keep their order.
 */
using UnityEngine;
using Xunit;

public class RunTests : Scene
{
	[Fact]
	public void run_set_up_loads_an_ad_resets_the_run_and_spawns_speed_ups()
	{
		new GameObject("Controller");
		new GameObject("Player");
		AdmobAd.Instance().interstitialLoaded = false;
		Controller.level = 12;
		Controller.score = 500; Controller.times = 3; Controller.canPlay = true; Controller.finished = true;
		Player_Handle.crashed = true; ScoreTable_Stars.stars = 2;
		Level_Creator.level_count = 7;
		GamePlayController run = Make<GamePlayController>();
		run.speedup = Prefab("SpeedUp");
		// On its first frame the run set-up loads an ad and sets level 12's objective to 40000 and
		// its time to 60. It clears the score, times, stars and play flags, doubles the time scale
		// and finds the "Controller" object.
		Host.Frame();
		Assert.True(AdmobAd.Instance().interstitialLoaded);
		Assert.Equal(40000, Controller.objective);
		Assert.Equal(60, Controller.time);
		Assert.Equal(0, Controller.score);
		Assert.Equal(1, Controller.times);
		Assert.False(Controller.canPlay || Controller.finished || Player_Handle.crashed);
		Assert.Equal(0, ScoreTable_Stars.stars);
		Assert.Equal(2, Time.timeScale);
		Assert.Equal("Controller", run.controller.name);

		Host.Run(2.9f);
		Assert.False(run.loaded);
		Host.Run(0.1f);
		// The run counts as loaded only once 3 seconds have passed, and that resets level_count to
		// 1.
		Assert.True(run.loaded);
		Assert.Equal(1, Level_Creator.level_count);
		Host.Run(9.9f);
		// A speed-up appears every 10 seconds: none at 9.9, one at 10. Renaming it shows that a
		// second one appears after another 10.
		Assert.Null(Clone("SpeedUp"));
		Host.Run(0.1f);
		Clone("SpeedUp").name = "First";
		Host.Run(9.9f);
		Assert.Null(Clone("SpeedUp"));
		Host.Run(0.1f);
		Assert.NotNull(Clone("SpeedUp"));
	}

	/// <summary>
	/// Three distinct clips, so comparing audio.clip tells which engine class a car chose.
	/// </summary>
	static AudioClip cross = new AudioClip(), custom = new AudioClip(), super = new AudioClip();

	static Player_Handle Rider(int car)
	{
		Controller.Player = car;
		Player_Handle rider = Make<Player_Handle>("Player");
		rider.gameObject.AddComponent<Rigidbody>();
		rider.crossMoto = cross; rider.customMoto = custom; rider.superMoto = super;
		rider.player = new GameObject[9];
		// Nine car prefabs tagged Moto1 to Moto9. The effect prefabs go into the public fields of
		// the same names by reflection.
		for (int i = 0; i < 9; i++) { rider.player[i] = Prefab("Moto", typeof(Animation)); rider.player[i].tag = "Moto" + (i + 1); }
		foreach (string effect in new[] { "effect_crash", "shoot_effect_big", "effect_powerup", "effect_monsterkill", "score_medium", "score_message_small", "scoretable_next", "scoretable_ending", "scoretable_restart" })
			typeof(Player_Handle).GetField(effect).SetValue(rider, Prefab(effect));
		return rider;
	}

	[Fact]
	public void rider_shows_the_car_sounds_its_class_rides_forward_turbos_and_steers()
	{
		Player_Handle rider = Rider(5);
		Controller.canPlay = true;
		Host.Frame();
		// Car 5 shows the prefab tagged Moto5 as a child named Player_Object and plays the custom
		// engine clip. One frame moves it 18 times 0.1 forward, and the pitch is speed over 26.
		Assert.Equal("Moto5", rider.player_Object.tag);
		Assert.Same(rider.transform, GameObject.Find("Player_Object").transform.parent);
		Assert.Equal(custom, rider.audio.clip);
		Assert.True(rider.audio.isPlaying);
		Assert.Equal(18 * 0.1f, rider.transform.position.z, 3);
		Assert.Equal(18 / 26f, rider.audio.pitch, 3);
		Assert.Equal(0, rider.rigidbody.velocity.y);
		// With the mouse pressed and held over two frames, the upward velocity becomes 100.
		Input.mouseDown = Input.mouseHeld = true;
		Host.Frame();
		Host.Frame();
		Assert.Equal(100, rider.rigidbody.velocity.y);
		Input.mouseHeld = false;

		Player_Handle.turbo = true;
		// Turbo takes the speed from 18 to 36 over 0.3 seconds of short frames, with the pitch
		// following at 36/26. Turning it off brings the speed back to 18.
		Host.Run(0.3f, 0.0125f);
		Assert.Equal(36, Player_Handle.speed_actual, 3);
		Assert.Equal(36 / 26f, rider.audio.pitch, 3);
		Player_Handle.turbo = false;
		Host.Run(0.3f, 0.0125f);
		Assert.Equal(18, Player_Handle.speed_actual, 3);

		// A tilt of -5 moves the rider to x 3.66 in a second. A tilt of +5 then brings it to
		// -0.75.
		Input.acceleration = new Vector3(0, -5, 0);
		Host.Run(1);
		Assert.Equal(3.66f, rider.transform.position.x, 3);
		Input.acceleration = new Vector3(0, 5, 0);
		Host.Run(1);
		Assert.Equal(-0.75f, rider.transform.position.x, 3);
	}

	[Fact]
	public void rider_events_score_overtake_heal_and_add_lives()
	{
		Player_Handle rider = Rider(1);
		Host.Frame();
		Controller.canPlay = true;
		Controller.score = 0; Controller.overtakes = 0; Controller.times = 2; Controller.lives = 1;
		// With times 2, Score_S adds 20 at once. Surpass parents the small score message to the
		// rider, and half a second later the score is 40 and overtakes is 20.
		rider.SendMessage("Score_S", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(20, Controller.score);
		rider.SendMessage("Surpass", SendMessageOptions.DontRequireReceiver);
		Assert.Same(rider.transform, Clone("score_message_small").transform.parent);
		Host.Run(0.5f);
		Assert.Equal(40, Controller.score);
		Assert.Equal(20, Controller.overtakes);
		Player_Handle.health = 3;
		// Health refills from 3 to 10 and Lives adds one life.
		rider.SendMessage("Health", SendMessageOptions.DontRequireReceiver);
		rider.SendMessage("Lives", SendMessageOptions.DontRequireReceiver);
		rider.SendMessage("PowerUp", SendMessageOptions.DontRequireReceiver);
		rider.SendMessage("MonsterKill", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(10, Player_Handle.health);
		Assert.Equal(2, Controller.lives);
		Assert.NotNull(Clone("effect_monsterkill"));

		// When play is not allowed, Score_S and Lives change nothing.
		Controller.canPlay = false;
		rider.SendMessage("Score_S", SendMessageOptions.DontRequireReceiver);
		rider.SendMessage("Lives", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(40, Controller.score);
		Assert.Equal(2, Controller.lives);
	}

	[Fact]
	public void crash_stops_the_rider_then_the_restart_table_and_restart_plays_on()
	{
		Player_Handle rider = Rider(1);
		Host.Frame();
		// A Crash while play is not allowed is ignored.
		rider.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
		Assert.False(Player_Handle.crashed);
		Controller.canPlay = true; Controller.finished = false; Controller.lives = 3;
		// A crash while playing stops play and sets the speed to 0, plays the Player_Crash
		// animation, and brings the restart table after 2 seconds: not at 1.9, but one frame
		// later.
		rider.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
		Assert.True(Player_Handle.crashed);
		Assert.False(Controller.canPlay);
		Assert.Equal(0, Player_Handle.speed_actual);
		Assert.Equal("Player_Crash", rider.player_Object.animation.playing);
		Host.Run(1.9f);
		Assert.Null(Clone("scoretable_restart"));
		Host.Frame();
		Assert.NotNull(Clone("scoretable_restart"));

		// Restart spends a life, going from 3 to 2, resumes play with full health, and the rider
		// moves on again at 18 times 0.1 per frame.
		rider.SendMessage("Restart", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(2, Controller.lives);
		Assert.True(Controller.canPlay);
		Assert.False(Player_Handle.crashed);
		Assert.Equal(10, Player_Handle.health);
		float z = rider.transform.position.z;
		Host.Frame();
		Assert.Equal(z + 18 * 0.1f, rider.transform.position.z, 3);
	}

	[Fact]
	public void finish_brings_the_next_table_and_after_level_twelve_the_ending()
	{
		Player_Handle rider = Rider(1);
		rider.tag = "Player";
		Collider body = rider.gameObject.AddComponent<Collider>();
		FinishLine line = Make<FinishLine>("FinishLine");
		Host.Frame();
		Controller.canPlay = true; Controller.level = 12;
		// Finishing stops play. At level 12 the next-level table appears after 1 second, not at
		// 0.9.
		line.SendMessage("OnTriggerEnter", body);
		Assert.True(Controller.finished);
		Assert.False(Controller.canPlay);
		Host.Run(0.9f);
		Assert.Null(Clone("scoretable_next"));
		Host.Run(0.1f);
		Assert.NotNull(Clone("scoretable_next"));
		Assert.Null(Clone("scoretable_ending"));

		// Past level 12 the ending table appears instead and the level resets to 1.
		Controller.level = 13;
		line.SendMessage("OnTriggerEnter", body);
		Host.Run(1);
		Assert.NotNull(Clone("scoretable_ending"));
		Assert.Equal(1, Controller.level);
	}

	/// <summary>
	/// Builds a helicopter flyer on car 1, with a "Helicopter" object already playing its Fly
	/// animation.
	/// </summary>
	static Player_Handle2 Flyer()
	{
		Controller.Player = 1;
		GameObject helicopter = new GameObject("Helicopter");
		helicopter.AddComponent<Animation>().Play("Fly");
		Player_Handle2 flyer = Make<Player_Handle2>("Player");
		flyer.gameObject.AddComponent<Rigidbody>();
		flyer.player = new[] { Prefab("Heli") };
		flyer.smoke_object = Prefab("Smoke");
		flyer.effect_crash = Prefab("Crash");
		flyer.scoretable_next = Prefab("Next");
		flyer.scoretable_restart = Prefab("Restart");
		return flyer;
	}

	[Fact]
	public void fly_click_or_A_starts_and_jumps_forward_scores_and_finishes()
	{
		Player_Handle2 flyer = Flyer();
		Host.Frame();
		// Before the first input the flyer waits: play is off and gravity is 0.
		Assert.False(Controller.canPlay);
		Assert.Equal(0, Physics.gravity.y);
		Assert.Same(flyer.transform, GameObject.Find("Player_Object").transform.parent);

		// A click starts play with an upward velocity of 10, gravity of -40 and a smoke copy. The
		// flyer then moves forward 6 per second.
		Input.mouseDown = true;
		Host.Frame();
		Assert.True(Controller.canPlay);
		Assert.Equal(10, flyer.rigidbody.velocity.y);
		Assert.Equal(-40, Physics.gravity.y);
		Assert.NotNull(Clone("Smoke"));
		float z = flyer.transform.position.z;
		Host.Run(1);
		Assert.Equal(z + 6, flyer.transform.position.z, 3);
		// With doubleJump set, the A key jumps again at 12.
		flyer.doubleJump = true;
		Input.keysDown.Add(KeyCode.A);
		Host.Frame();
		Assert.Equal(12, flyer.rigidbody.velocity.y);

		Controller.score = 0; Controller.times = 2;
		// With times 2, Score_S and Stars together make 400. Finish adds 1000, marks the run
		// finished and makes the body kinematic; a second Finish adds nothing, and the next table
		// shows a second later.
		flyer.SendMessage("Score_S", SendMessageOptions.DontRequireReceiver);
		flyer.SendMessage("Stars", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(400, Controller.score);
		flyer.SendMessage("Finish", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(1400, Controller.score);
		Assert.True(Player_Handle2.finished);
		Assert.True(flyer.rigidbody.isKinematic);
		flyer.SendMessage("Finish", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(1400, Controller.score);
		Host.Run(1);
		Assert.NotNull(Clone("Next"));
	}

	[Fact]
	public void an_obstacle_crashes_the_flyer_once_then_the_restart_table()
	{
		Player_Handle2 flyer = Flyer();
		GameObject rock = new GameObject("Rock") { tag = "obstacle" };
		Collision hit = new Collision(rock.AddComponent<Collider>());
		Host.Frame();
		// An obstacle hit before play starts does not crash the flyer.
		flyer.SendMessage("OnCollisionEnter", hit);
		Assert.False(Player_Handle2.crashed);

		Input.mouseDown = true;
		Host.Frame();
		// After starting, a hit from an object without the obstacle tag is ignored. The obstacle
		// crashes the flyer and stops the helicopter's animation.
		flyer.SendMessage("OnCollisionEnter", new Collision(new GameObject("Coin").AddComponent<Collider>()));
		Assert.False(Player_Handle2.crashed);
		flyer.SendMessage("OnCollisionEnter", hit);
		Assert.True(Player_Handle2.crashed);
		Assert.Null(GameObject.Find("Helicopter").animation.playing);
		// After the crash, Finish no longer marks the run finished. The restart table appears
		// within a second with gravity at -6, and a click does not restart play.
		flyer.SendMessage("Finish", SendMessageOptions.DontRequireReceiver);
		Assert.False(Player_Handle2.finished);
		Host.Run(1);
		Assert.NotNull(Clone("Restart"));
		Assert.Equal(-6, Physics.gravity.y);
		Input.mouseDown = true;
		Host.Frame();
		Assert.False(Controller.canPlay);
	}
}
