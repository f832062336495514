/*
 * Exercises the car selection scene: the holder that shows and spins the chosen car, the step
 * arrows, the buy, next and leave buttons, and the customisation buttons. Helpers build each piece
 * as the scene holds it. The tests then drive it with touches, clicks, key presses and direct
 * Button calls, and check Controller statics, PlayerPrefs, the objects spawned or loaded, and
 * audio.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : Scene
{
	/// <summary>
	/// Each car prefab is tagged Car1…CarN, so the tag on the spawned Player_Object shows which
	/// entry was used.
	/// </summary>
	static Player_Selection_Holder Holder(int cars)
	{
		Player_Selection_Holder holder = Make<Player_Selection_Holder>("player_selection_holder");
		holder.player = new GameObject[cars];
		for (int i = 0; i < cars; i++) holder.player[i] = Prefab("Car");
		for (int i = 0; i < cars; i++) holder.player[i].tag = "Car" + (i + 1);
		return holder;
	}

	/// <summary>
	/// Reads the angle about y in degrees from a rotation taken to be purely about y. For example,
	/// (0, sin 0.5°, 0, cos 0.5°) gives 2·0.5° = 1°.
	/// </summary>
	static float Yaw(Transform t)
	{
		return (float)(2 * System.Math.Atan2(t.rotation.y, t.rotation.w) * 180 / System.Math.PI);
	}

	/// <summary>
	/// Sets the landscape size fields to 100 by reflection, so a button left at its own position is
	/// hit by Click(50, 50). The left arrow is moved to 1000 so that only clicks near 1050 reach
	/// it.
	/// </summary>
	static T Arrow<T>() where T : MonoBehaviour, new()
	{
		T arrow = Make<T>();
		arrow.GetType().GetField("xSizeLandScape").SetValue(arrow, 100f);
		arrow.GetType().GetField("ySizeLandScape").SetValue(arrow, 100f);
		return arrow;
	}

	[Fact]
	public void holder_shows_the_saved_car_turns_it_and_spins_it_on_a_drag()
	{
		// The saved choice 2 is loaded into Controller.Player and spawns the second prefab under
		// the holder. The holder also turns 1° on the first frame.
		PlayerPrefs.SetInt("Player", 2);
		Player_Selection_Holder holder = Holder(3);
		Host.Frame();
		GameObject car = GameObject.Find("Player_Object");
		Assert.Equal(2, Controller.Player);
		Assert.Same(holder.transform, car.transform.parent);
		Assert.Equal("Car2", car.tag);
		Assert.Equal(1, Yaw(holder.transform), 3);

		for (int i = 0; i < 3; i++)
		{
			Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(30, 0) } };
			Host.Frame();
		}
		Assert.True(holder.audio.isPlaying);
		// The expected yaw reads as one degree for each of the four frames, plus −120° from the
		// three 30-pixel drags.
		Assert.Equal(1 + 3 - 2 * 60, Yaw(holder.transform), 3);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
		Host.Frame();
		Assert.False(holder.audio.isPlaying);
	}

	[Fact]
	public void arrows_step_within_the_cars_hide_at_the_ends_and_show_the_new_car()
	{
		// With car 1 saved and two cars, the left arrow hides at the start. The right arrow moves
		// to car 2, saves it and replaces the shown car. It then hides, and further clicks stay at
		// 2.
		PlayerPrefs.SetInt("Player", 1);
		Holder(2);
		Selection_Button_Right_GUI right = Arrow<Selection_Button_Right_GUI>();
		right.objectQTY = 2;
		Selection_Button_Left_GUI left = Arrow<Selection_Button_Left_GUI>();
		left.xPositionLandScape = 1000;
		Host.Frame();
		Assert.False(left.buttonActive);

		Click(50, 50);
		Assert.Equal(2, Controller.Player);
		Assert.Equal(2, PlayerPrefs.GetInt("Player"));
		Assert.Equal("Car2", GameObject.Find("Player_Object").tag);
		Host.Frame();
		Assert.False(right.buttonActive);
		Assert.True(left.buttonActive);
		Click(50, 50);
		Assert.Equal(2, Controller.Player);

		// A shown question blocks the left arrow; once it is cleared, the same click steps back to
		// car 1 and saves it.
		Controller.showingQuestion = true;
		Click(1050, 50);
		Assert.Equal(2, Controller.Player);
		Controller.showingQuestion = false;
		Click(1050, 50);
		Assert.Equal(1, Controller.Player);
		Assert.Equal(1, PlayerPrefs.GetInt("Player"));
	}

	[Fact]
	public void buy_button_shows_for_an_unowned_car_and_money_above_the_price_buys_it()
	{
		AudioClip buy = new AudioClip(), cant = new AudioClip();
		Selection_Button_BuyNow button = Arrow<Selection_Button_BuyNow>();
		button.buy = buy; button.cant = cant;
		Selection_Info_Price price = Make<Selection_Info_Price>();
		Selection_Info_TotalAmount money = Make<Selection_Info_TotalAmount>();
		// Car 3 is unowned at a price of 8000 against 9000 in money. Buying leaves 9000 − 8000 =
		// 1000, marks the car owned and plays the buy clip. On the next frame the button is no
		// longer drawn, so the draws drop from 3 to 2.
		Controller.Player = 3; Controller.Player03 = 0; Controller.totalAmount = 9000;
		Host.Frame();
		Assert.Equal("8000", price.text);
		Assert.Equal("9000", money.text);
		Assert.Equal(3, GUI.drawn.Count);

		Click(50, 50);
		Assert.Equal(1, Controller.Player03);
		Assert.Equal(1000, Controller.totalAmount);
		Assert.Equal(buy, button.audio.played[0]);
		Host.Frame();
		Assert.Equal("1000", money.text);
		Assert.Equal(2, GUI.drawn.Count);
	}

	[Fact]
	public void a_refused_purchase_asks_the_question_or_plays_the_cant_sound()
	{
		AudioClip cant = new AudioClip();
		Selection_Button_BuyNow button = Arrow<Selection_Button_BuyNow>();
		button.cant = cant;
		button.question_buy = Prefab("Question");
		// The purchase is refused: ownership and money stay unchanged and the cant clip plays.
		// With question off, no question prefab is spawned.
		Controller.Player = 2; Controller.Player02 = 0; Controller.totalAmount = 6000;
		Host.Frame();
		Click(50, 50);
		Assert.Equal(0, Controller.Player02);
		Assert.Equal(6000, Controller.totalAmount);
		Assert.Equal(cant, button.audio.played[0]);
		Assert.Null(Clone("Question"));

		// With question on, a refusal spawns the question instead and plays no second sound.
		button.question = true;
		Click(50, 50);
		Assert.NotNull(Clone("Question"));
		Assert.Single(button.audio.played);
	}

	[Fact]
	public void next_shows_for_an_owned_car_and_brings_the_loading_screen()
	{
		Selection_Button_Next_GUI next = Arrow<Selection_Button_Next_GUI>();
		next.loading = Prefab("Loading");
		// The unowned car 5 gets no next button, and clicking does nothing. Once it is owned, a
		// click plays the sound, and the loading screen appears one frame later.
		Controller.Player = 5; Controller.Player05 = 0;
		Host.Frame();
		Click(50, 50);
		Assert.Empty(GUI.drawn);
		Controller.Player05 = 1;
		Host.Frame();
		Click(50, 50);
		Assert.True(next.audio.isPlaying);
		Assert.Null(Clone("Loading"));
		Host.Frame();
		Assert.NotNull(Clone("Loading"));
	}

	[Fact]
	public void play_back_and_home_leave_the_selection()
	{
		// "Location" is at index 7 in the scene list set by the Scene constructor, so loading it
		// gives loadedLevel 7.
		Make<Selection_Button_Play>().SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Assert.Equal("Location", Host.requestedLevel);
		Host.Frame();
		Assert.Equal(7, Application.loadedLevel);

		Selection_Button_Back_GUI back = Arrow<Selection_Button_Back_GUI>();
		// Escape on the back arrow, after two frames, takes the loaded index from 7 to 6 and plays
		// its sound.
		Input.keysDown.Add(KeyCode.Escape);
		Host.Frame();
		Host.Frame();
		Assert.Equal(6, Application.loadedLevel);
		Assert.True(back.audio.isPlaying);

		Make<Selection_Button_Back>().SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Assert.Equal("MainMenu", Host.requestedLevel);
		// This frame loads the pending request, so the Escape key-up can be shown to request
		// MainMenu again. The frame after it clears the request for the null check on a missed
		// click.
		Host.Frame();
		Make<Selection_Button_Back>();
		Input.keysUp.Add(KeyCode.Escape);
		Host.Frame();
		Assert.Equal("MainMenu", Host.requestedLevel);
		Host.Frame();

		Selection_Button_Home home = Make<Selection_Button_Home>();
		home.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 100);
		// A mouse release outside the 100×100 inset requests nothing; one inside requests
		// MainMenu.
		Input.mouseUp = true; Input.mousePosition = new Vector3(500, 500, 0);
		Host.Frame();
		Assert.Null(Host.requestedLevel);
		Input.mouseUp = true; Input.mousePosition = new Vector3(50, 50, 0);
		Host.Frame();
		Assert.Equal("MainMenu", Host.requestedLevel);
	}

	[Fact]
	public void colour_steps_one_to_eight_and_wraps_and_height_steps_and_resets()
	{
		Selection_Button_Color_01 colour = Make<Selection_Button_Color_01>();
		Selection_Button_Color_02 other = Make<Selection_Button_Color_02>();
		// Colour steps 7 → 8 → 1 and is saved under "color". The second colour button also takes 8
		// to 1. A shown question blocks the step.
		Player_Color.color = 7;
		colour.Button();
		Assert.Equal(8, PlayerPrefs.GetInt("color"));
		colour.Button();
		Assert.Equal(1, Player_Color.color);
		Assert.Equal(1, PlayerPrefs.GetInt("color"));
		Player_Color.color = 8;
		other.Button();
		Assert.Equal(1, Player_Color.color);
		Assert.Equal(1, PlayerPrefs.GetInt("color"));
		Controller.showingQuestion = true;
		colour.Button();
		Assert.Equal(1, Player_Color.color);
		Controller.showingQuestion = false;

		Selection_Button_Height height = Make<Selection_Button_Height>();
		// Height steps 7 → 8 and then wraps to 1, saving under "height" like colour.
		Player_Object.height_number = 7;
		height.Button();
		Assert.Equal(8, PlayerPrefs.GetInt("height"));
		height.Button();
		Assert.Equal(1, Player_Object.height_number);
		Assert.Equal(1, PlayerPrefs.GetInt("height"));
	}

	[Fact]
	public void spoiler_steps_and_wraps_replacing_the_model_under_the_car()
	{
		// The saved value 9 spawns the ninth prefab, named "spoiler", under the car. The button
		// steps to 10 and then wraps to 1. A child count of 1 shows that each old model is
		// removed.
		PlayerPrefs.SetInt("spoiler", 9);
		Player_Spoiler car = Make<Player_Spoiler>("Car");
		car.spoiler_obj = new GameObject[10];
		for (int i = 0; i < 10; i++) { car.spoiler_obj[i] = Prefab("Spoiler"); car.spoiler_obj[i].tag = "S" + (i + 1); }
		Host.Frame();
		Assert.Equal("S9", GameObject.Find("spoiler").tag);
		Assert.Same(car.transform, GameObject.Find("spoiler").transform.parent);

		Selection_Button_Spoiler button = Make<Selection_Button_Spoiler>();
		button.Button();
		Host.Frame();
		Assert.Equal("S10", GameObject.Find("spoiler").tag);
		button.Button();
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("spoiler"));
		Assert.Equal("S1", GameObject.Find("spoiler").tag);
		Assert.Equal(1, car.transform.childCount);
	}

	[Fact]
	public void wheels_step_replacing_each_model_and_size_grows_then_resets()
	{
		// The saved wheel 2 puts one model under each of the four targets. After a button press
		// the models are gone on the next frame, and two frames later value 3 is saved and the
		// models are back. From 10, the wheel wraps to 1.
		PlayerPrefs.SetInt("wheel", 2);
		GameObject wheelModel = Prefab("Wheel", typeof(Wheels_obj));
		GameObject[] models = { wheelModel, wheelModel, wheelModel };
		Player_Wheel[] wheels = new Player_Wheel[4];
		for (int i = 0; i < 4; i++) { wheels[i] = Make<Player_Wheel>("Wheel_Target"); wheels[i].wheel_obj = models; }
		Host.Frame();
		Assert.Equal(2, Player_Wheel.wheel);
		Assert.All(wheels, w => Assert.Equal(1, w.transform.childCount));

		Selection_Button_Wheel button = Make<Selection_Button_Wheel>();
		Host.Frame();
		button.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Host.Frame();
		Assert.All(wheels, w => Assert.Equal(0, w.transform.childCount));
		Host.Frame();
		Host.Frame();
		Assert.Equal(3, Player_Wheel.wheel);
		Assert.Equal(3, PlayerPrefs.GetInt("wheel"));
		Assert.All(wheels, w => Assert.Equal(1, w.transform.childCount));
		Player_Wheel.wheel = 10;
		button.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Host.Run(0.2f);
		Assert.Equal(1, Player_Wheel.wheel);

		Selection_Button_Wheel_Size size = Make<Selection_Button_Wheel_Size>();
		// Size goes 1.28 → 1.32 → 1.325, and the third press resets it to 1.04 after a frame,
		// saving each value.
		Player_Wheel.wheel_size = 1.28f;
		size.Button();
		Assert.Equal(1.32f, PlayerPrefs.GetFloat("wheel_size"), 4);
		size.Button();
		Assert.Equal(1.325f, Player_Wheel.wheel_size, 4);
		size.Button();
		Host.Frame();
		Assert.Equal(1.04f, Player_Wheel.wheel_size, 4);
		Assert.Equal(1.04f, PlayerPrefs.GetFloat("wheel_size"), 4);

		// Two selection boards named "Board" leave, after two frames, a Player_SkateBoard and no
		// object still named "Board".
		Make<Player_Selection_SkateBoard>("Board");
		Make<Player_Selection_SkateBoard>("Board");
		Host.Frame();
		Host.Frame();
		Assert.NotNull(GameObject.Find("Player_SkateBoard"));
		Assert.Null(GameObject.Find("Board"));
	}
}
