/*
 * Checks the road pieces. Triggers chain sections ahead and remove passed ones, emitters place
 * coins and vehicles, and lane, texture, centring and slope placement are set. Pick-ups score, the
 * magnet pulls pick-ups in, and treasure, weapon and finish triggers fire, while timed objects
 * remove themselves. Player makes the collider the triggers react to, and the tests hand colliders
 * to OnTriggerEnter or OnTriggerExit directly and read the state that follows.
 */
using UnityEngine;
using Xunit;

public class RoadTests : Scene
{
	/// <summary>
	/// The player is tagged "Player" and has a Rigidbody and a collider. A collider on an object
	/// without that tag, such as "Car" below, is ignored by the triggers.
	/// </summary>
	static Collider Player()
	{
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<Rigidbody>();
		return player.AddComponent<Collider>();
	}

	[Fact]
	public void each_pass_places_the_next_section_ahead_and_passed_ones_go()
	{
		Collider player = Player();
		GameObject section = Prefab("Section");
		Level_Creator creator = (Level_Creator)Prefab("Creator", typeof(Level_Creator)).GetComponent(typeof(Level_Creator));
		creator.transform.parent = section.transform;
		creator.gameObject.AddComponent<Collider>().isTrigger = true;
		creator.level = new[] { section };
		creator.distance = 100;
		Prefab("Destructor", typeof(Level_Destructor)).transform.parent = section.transform;
		Level_Creator.level_number = 0;
		Level_Instantiate first = Make<Level_Instantiate>("Start");
		first.level = new[] { section };
		Host.Frame();
		// The start object places the first section and then removes itself. That copy is renamed
		// "Passed" so it can be told apart later.
		Assert.Null(GameObject.Find("Start"));
		GameObject passed = Clone("Section");
		passed.name = "Passed";
		Host.Frame();
		Assert.Equal(0, Controller.levelPositionZ);

		GameObject trigger = GameObject.Find("Creator");
		// A collider that is not the player spawns nothing. The player's entry places the next
		// section 100 ahead, and levelPositionZ follows on the next frame.
		trigger.SendMessage("OnTriggerEnter", new GameObject("Car").AddComponent<Collider>());
		Assert.Null(Clone("Section"));
		trigger.SendMessage("OnTriggerEnter", player);
		Assert.Equal(100, Clone("Section").transform.position.z);
		Host.Frame();
		Assert.Equal(100, Controller.levelPositionZ);
		Clone("Section").name = "Next";
		// A second entry into the same trigger spawns nothing, so each creator trigger fires only
		// once.
		trigger.SendMessage("OnTriggerEnter", player);
		Assert.Null(Clone("Section"));

		// The player leaving the destructor removes the section it came through and keeps the next
		// one.
		GameObject.Find("Destructor").SendMessage("OnTriggerExit", player);
		Host.Frame();
		Assert.Null(GameObject.Find("Passed"));
		Assert.NotNull(GameObject.Find("Next"));
	}

	[Fact]
	public void coins_and_vehicles_spawn_ahead_until_a_crash()
	{
		Collider player = Player();
		Coins_Emitter coins = Make<Coins_Emitter>();
		coins.transform.position = new Vector3(0, 0, 40);
		coins.coins = new[] { Prefab("Coins") };
		Coins_Emitter_Holder holder = Make<Coins_Emitter_Holder>();
		holder.vehicles = new[] { Prefab("Truck") };
		Player_Handle.crashed = false;
		Host.Frame();
		// Coins appear at the emitter's own z of 40. The vehicle holder sits 60 ahead of the
		// player at 0.
		Assert.Equal(40, Clone("Coins").transform.position.z);
		Assert.Equal(60, holder.transform.position.z);

		player.transform.position = new Vector3(0, 0, 120);
		Host.Frame();
		// At player z 120 no truck appears yet. At 121 one appears at 181, 60 ahead, and after a
		// crash none are spawned even as the player moves on.
		Assert.Null(Clone("Truck"));
		player.transform.position = new Vector3(0, 0, 121);
		Host.Frame();
		Assert.Equal(181, Clone("Truck").transform.position.z);
		Clone("Truck").name = "First";
		Player_Handle.crashed = true;
		player.transform.position = new Vector3(0, 0, 300);
		Host.Frame();
		Assert.Null(Clone("Truck"));
	}

	[Fact]
	public void lane_texture_centre_and_slope()
	{
		ChangePosition lane = Make<ChangePosition>();
		lane.position_01 = -2; lane.position_02 = 0; lane.position_03 = 2;
		RoadBlocks blocks = Make<RoadBlocks>();
		blocks.gameObject.AddComponent<Renderer>();
		blocks.textures = new Texture[6];
		for (int i = 0; i < 6; i++) blocks.textures[i] = new Texture();
		CenterObject centred = Make<CenterObject>();
		centred.centerPosition = 1.5f;
		GameObject ground = new GameObject("Ground");
		ground.transform.rotation = Quaternion.Euler(20, 0, 0);
		SlopeDetection car = Make<SlopeDetection>();
		car.transform.position = new Vector3(0, 5, 0);
		car.someCollider = ground.AddComponent<Collider>();
		Host.Frame();
		// The lane x is position times 2 minus 4. The texture is one of the six given, the centred
		// object sits at x 1.5, and the car's up vector matches the 20-degree-tilted ground's.
		Assert.Equal(lane.position * 2 - 4, lane.transform.localPosition.x);
		Assert.Contains(blocks.renderer.material.mainTexture, blocks.textures);
		Assert.Equal(1.5f, centred.transform.position.x);
		Assert.Equal(ground.transform.up.z, car.transform.up.z, 4);
		Assert.Equal(ground.transform.up.y, car.transform.up.y, 4);
	}

	static at Score()
	{
		return Make<at>("Score");
	}

	[Fact]
	public void coins_and_stars_score_with_the_player_and_are_gone()
	{
		Collider player = Player();
		player.gameObject.AddComponent<AudioSource>();
		player.gameObject.AddComponent<Player_Handle2>().enabled = false;
		at score = Score();
		Coins_Trigger coin = Make<Coins_Trigger>("Coin");
		Stars_Trigger star = Make<Stars_Trigger>("Star");
		star.effect_star = Prefab("Sparkle");
		Host.Frame();
		// On its first frame the star is placed at y -2 or y 4.
		Assert.Contains(star.transform.position.y, new[] { -2f, 4f });
		Controller.canPlay = true; Controller.score = 0; Controller.times = 1; ScoreTable_Stars.stars = 0;

		// The car collider is ignored. The coin and the star together give 200 points with times
		// 1, add one star, leave a sparkle, remove both pick-ups and play the score sound twice.
		coin.SendMessage("OnTriggerEnter", new GameObject("Car").AddComponent<Collider>());
		coin.SendMessage("OnTriggerEnter", player);
		star.SendMessage("OnTriggerEnter", player);
		Host.Frame();
		Assert.Equal(200, Controller.score);
		Assert.Equal(1, ScoreTable_Stars.stars);
		Assert.NotNull(Clone("Sparkle"));
		Assert.Null(GameObject.Find("Coin"));
		Assert.Null(GameObject.Find("Star"));
		Assert.Equal(2, score.audio.played.Count);
	}

	[Fact]
	public void the_magnet_pulls_pick_ups_within_eight_until_its_bar_is_full()
	{
		Collider player = Player();
		Score();
		Coins_Trigger near = Make<Coins_Trigger>("Near");
		near.transform.position = new Vector3(0, 0, 8);
		Coins_Trigger far = Make<Coins_Trigger>("Far");
		far.transform.position = new Vector3(0, 0, 9);
		GameObject magnet = new GameObject("Magnet");
		Fuel_Controller bar = Make<Fuel_Controller>();
		bar.transform.parent = magnet.transform;
		bar.magnet_star = Prefab("MagnetStar", typeof(Fuel_Star));
		Controller.canPlay = true;
		Host.Frame();
		// Right after it starts, the magnet is on and shows its star. The coin at distance 8 is
		// pulled to 6, while the one at 9 is untouched; the star is gone within 0.2 seconds.
		Assert.True(Controller.magnet);
		Assert.NotNull(Clone("MagnetStar"));
		Assert.Equal(new Vector3(0, 0, 6).z, near.transform.position.z, 3);
		Assert.Equal(9, far.transform.position.z);
		Host.Run(0.2f);
		Assert.Null(Clone("MagnetStar"));

		// After 13 seconds in all, the bar height is 1.2 and the magnet is still on. The next
		// frame turns it off and removes the Magnet object.
		Host.Run(12.8f);
		Assert.Equal(1.2f, GUI.drawn[0].rect.height, 2);
		Assert.True(Controller.magnet);
		Host.Frame();
		Assert.False(Controller.magnet);
		Assert.Null(GameObject.Find("Magnet"));
	}

	[Fact]
	public void treasure_rides_with_the_player_and_falls_on_a_crash()
	{
		Collider player = Player();
		player.transform.position = new Vector3(1, 5, 30);
		Treasure_Trigger treasure = Make<Treasure_Trigger>();
		treasure.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		treasure.gameObject.AddComponent<Collider>().isTrigger = true;
		treasure.effect_star = Prefab("Burst");
		Player_Handle2.complete = false; Player_Handle2.crashed = false;
		Controller.canPlay = true;
		Host.Frame();
		// Picking up the treasure marks the run complete and plays a sound. It rides 1.2 below the
		// player, going from y 5 to 3.8, and follows the player's z.
		treasure.SendMessage("OnTriggerEnter", player);
		Assert.True(Player_Handle2.complete);
		Assert.True(treasure.audio.isPlaying);
		Assert.Equal(new Vector3(1, 3.8f, 30).ToString(), treasure.transform.position.ToString());
		player.transform.position = new Vector3(1, 5, 40);
		Assert.Equal(40, treasure.transform.position.z, 3);

		// A crash detaches the treasure, makes it a solid non-kinematic body, and sets gravity to
		// -6.
		Player_Handle2.crashed = true;
		Host.Frame();
		Assert.Null(treasure.transform.parent);
		Assert.False(treasure.rigidbody.isKinematic || treasure.collider.isTrigger);
		Assert.Equal(-6, Physics.gravity.y);
	}

	[Fact]
	public void weapon_finish_and_timed_removals()
	{
		Collider player = Player();
		Player_Handle2 flyer = player.gameObject.AddComponent<Player_Handle2>();
		flyer.enabled = false;
		player.gameObject.AddComponent<AudioSource>();
		flyer.scoretable_next = Prefab("Next");
		Fuel_Trigger fuel = Make<Fuel_Trigger>("Fuel");
		Weapon weapon = Make<Weapon>("Weapon_Emitter");
		FinishLine finish = Make<FinishLine>();
		Make<destroyThisTimed>("Timed").destroyTime = 2;
		Make<DestroyAfterSeconds>("After").seconds = 1;
		Host.Frame();
		Assert.InRange(fuel.weapon_number, 1, 4);
		fuel.SendMessage("OnTriggerEnter", player);
		Host.Frame();
		Assert.Null(GameObject.Find("Fuel"));
		Assert.Equal(fuel.weapon_number, weapon.number);

		Player_Handle2.finished = false; Player_Handle2.crashed = false;
		finish.SendMessage("OnTriggerEnter", player);
		Assert.True(Player_Handle2.finished);
		// The one-second object still exists after 0.8 seconds of Run and is gone 0.1 seconds
		// later. The two-second object outlives it and is gone a second after that.
		Host.Run(0.8f);
		Assert.NotNull(GameObject.Find("After"));
		Host.Run(0.1f);
		Assert.Null(GameObject.Find("After"));
		Assert.NotNull(GameObject.Find("Timed"));
		Host.Run(1);
		Assert.Null(GameObject.Find("Timed"));
	}
}

/// <summary>Stands where the scene's weapon emitter is, noting which weapon it was told to fire.</summary>
public class Weapon : MonoBehaviour
{
	/// <summary>
	/// The last weapon number received. Each WeaponN message writes its own number here.
	/// </summary>
	public int number;
	void Weapon_01() { number = 1; }
	void Weapon_02() { number = 2; }
	void Weapon_03() { number = 3; }
	void Weapon_04() { number = 4; }
}
