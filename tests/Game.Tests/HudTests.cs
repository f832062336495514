/*
 * Drives the in-run display pieces through simulated frames and checks what they do to shared
 * static game state. The pieces are the countdown with its warning and crash, the turbo bar with
 * its times multiplier, the score text, speed panel and score sound, the camera toggle, the
 * background, view point and rope, the level banner, and the cycling hints. Each test builds
 * objects with Make and Prefab and sets static flags such as Controller.canPlay or
 * Player_Handle.crashed. It then advances time with Host.Run or Host.Frame and reads the results,
 * so the order of setting flags and advancing time matters.
 */
using UnityEngine;
using Xunit;

public class HudTests : Scene
{
	[Fact]
	public void time_falls_while_playing_warns_once_below_ten_and_crashes_once_at_zero()
	{
		Crashes player = Make<Crashes>("Player");
		GameTimer timer = Make<GameTimer>();
		timer.time_set = 10.25f;
		timer.warning = Prefab("Warning");
		GamePlay_Info_Timer shown = Make<GamePlay_Info_Timer>();
		Player_Handle2.finished = false; Player_Handle2.crashed = false;
		// Half a second passes before canPlay is set, and the time must still be exactly 10.25, so
		// the countdown only runs while play is allowed.
		Host.Run(0.5f);
		Assert.Equal(10.25f, GameTimer.time);

		Controller.canPlay = true;
		Host.Run(0.3f);
		// Once play is allowed, 0.3 seconds take 10.25 down to 9.95, below ten. The warning copy
		// is still absent at this point and only appears after the next frame.
		Assert.Equal(9.95f, GameTimer.time, 3);
		Assert.Null(Clone("Warning"));
		Host.Frame();
		// The shown text is the remaining time with one decimal, here "9.9" after the extra frame.
		Assert.Equal("9.9", shown.text);
		// Renaming the first warning copy lets the null check after 9.7 more seconds show that no
		// second warning was made.
		Clone("Warning").name = "Warned";
		Host.Run(9.7f);
		Assert.Null(Clone("Warning"));
		// After 9.7 more seconds the time is still above zero and no Crash has arrived. One
		// further second crosses zero and exactly one Crash reaches the player, and the time has
		// not run far below zero.
		Assert.Equal(0, player.count);
		Host.Run(1);
		Assert.Equal(1, player.count);
		Assert.True(GameTimer.time > -0.2f);
	}

	[Fact]
	public void turbo_fills_the_bar_a_full_bar_adds_to_times_and_an_empty_one_takes_it_back()
	{
		Make<Crashes>("Player");
		Times_Controller bar = Make<Times_Controller>();
		bar.gui_star = Prefab("Star");
		Times_Controller.xSizePortrait = 0;
		Controller.times = 1; Controller.canPlay = true; Player_Handle.turbo = true;
		Host.Run(6.5f);
		// With turbo on, 6.5 seconds grow the bar from 0 to 390, which is 60 per second. The times
		// value stays 1 until the bar is full.
		Assert.Equal(390, Times_Controller.xSizePortrait, 2);
		Assert.Equal(1, Controller.times);
		// Another 0.2 seconds fill the bar, which raises times to 2 and spawns a star. The bar
		// then refills from empty, and 6.6 seconds later times is 3.
		Host.Run(0.2f);
		Assert.Equal(2, Controller.times);
		Assert.NotNull(Clone("Star"));
		Host.Run(6.6f);
		Assert.Equal(3, Controller.times);

		// With turbo off, each frame takes one from times, going 3, 2, 1. It then stays at 1 and
		// the bar drains to 0.
		Player_Handle.turbo = false;
		Host.Frame();
		Assert.Equal(2, Controller.times);
		Host.Frame();
		Assert.Equal(1, Controller.times);
		Host.Run(1);
		Assert.Equal(1, Controller.times);
		Assert.Equal(0, Times_Controller.xSizePortrait);
	}

	[Fact]
	public void score_text_speed_panel_and_score_sound()
	{
		GUIText score = new GameObject("Score_Text").AddComponent<GUIText>();
		score.gameObject.AddComponent<Controller_Score_New>();
		Controller_HighSpeed_Holder panel = Make<Controller_HighSpeed_Holder>();
		at sound = Make<at>("Score");
		Controller.canPlay = true; Player_Handle.crashed = false; Controller.score = 120;
		Controller.Player_speed = 50;
		// The score text is Controller.score as plain digits. At speed 50 the panel sits at x 0.5.
		Host.Run(0.3f);
		Assert.Equal("120", score.text);
		Assert.Equal(0.5f, panel.transform.position.x);
		// After a crash the text keeps showing 120 although the score is now 130. With speed 20
		// the panel moves left, reaching -0.3 after 0.2 seconds and -0.7 a second later.
		Player_Handle.crashed = true; Controller.score = 130;
		Controller.Player_speed = 20;
		Host.Run(0.2f);
		Assert.Equal("120", score.text);
		Assert.Equal(-0.3f, panel.transform.position.x, 3);
		Host.Run(1);
		Assert.Equal(-0.7f, panel.transform.position.x, 3);

		// Two Score_Sound messages in a row leave the sound playing at pitch 1.4. The pitch holds
		// through 0.6 seconds and is back to 1 one frame later.
		sound.SendMessage("Score_Sound", SendMessageOptions.DontRequireReceiver);
		sound.SendMessage("Score_Sound", SendMessageOptions.DontRequireReceiver);
		Assert.True(sound.audio.isPlaying);
		Assert.Equal(1.4f, sound.audio.pitch, 3);
		Host.Run(0.6f);
		Assert.Equal(1.4f, sound.audio.pitch, 3);
		Host.Frame();
		Assert.Equal(1, sound.audio.pitch);
	}

	[Fact]
	public void camera_button_toggles_with_the_POV_copy_and_returns_on_a_crash()
	{
		Button_Camera button = Make<Button_Camera>();
		button.cam01 = new GameObject("Main").AddComponent<Camera>();
		button.cam02 = new GameObject("Inside").AddComponent<Camera>();
		button.pov = Prefab("POV");
		button.xSizeLandScape = button.ySizeLandScape = 100;
		Player_Handle.crashed = false;
		// Nothing is drawn while play is not allowed.
		Host.Frame();
		Assert.Empty(GUI.drawn);
		Controller.canPlay = true;
		// The click lands inside the 100 by 100 button. Each click flips between the main camera
		// and the inside camera, and the POV copy exists only while the inside camera is on.
		Click(50, 50);
		Assert.Equal(2, button.cam);
		Assert.True(button.cam02.enabled && !button.cam01.enabled);
		Assert.NotNull(GameObject.Find("POV(Clone)"));
		Click(50, 50);
		Assert.True(button.cam01.enabled && !button.cam02.enabled);
		Assert.Null(GameObject.Find("POV(Clone)"));

		// This click switches to the inside camera again. A crash then returns to camera 1 within
		// 0.3 seconds and removes the POV copy.
		Click(50, 50);
		Player_Handle.crashed = true;
		Host.Run(0.3f);
		Assert.Equal(1, button.cam);
		Assert.Null(GameObject.Find("POV(Clone)"));
	}

	[Fact]
	public void background_view_point_and_rope_follow_the_run()
	{
		GameObject player = new GameObject("Player");
		BackGround back = Make<BackGround>();
		back.x = true; back.z = true;
		back.transform.position = new Vector3(0, 7, 0);
		ViewPoint view = Make<ViewPoint>();
		view.transform.position = new Vector3(0, 0, 9);
		Rope rope = Make<Rope>();
		rope.gameObject.AddComponent<Renderer>();
		Player_Handle.crashed = false; Player_Handle2.complete = true; Player_Handle2.crashed = false;
		player.transform.position = new Vector3(1, 2, 50);
		Host.Frame();
		// With the player at (1, 2, 50), the background that follows x and z lands at (11, 7, 60).
		// That is 10 ahead on both axes, and it keeps its own y of 7. The view point holds z 9 and
		// the rope is shown while the run is complete and not crashed.
		Assert.Equal(new Vector3(11, 7, 60).ToString(), back.transform.position.ToString());
		Assert.Equal(9, view.transform.position.z);
		Assert.True(rope.renderer.enabled);

		// After a crash the background goes from z 60 to 64 in half a second and the view point
		// from 9 to 10.6, and the rope is hidden.
		Player_Handle.crashed = true; Player_Handle2.crashed = true;
		Host.Run(0.5f);
		Assert.Equal(64, back.transform.position.z, 3);
		Assert.Equal(10.6f, view.transform.position.z, 3);
		Assert.False(rope.renderer.enabled);
	}

	[Fact]
	public void level_banner_slides_in_holds_and_slides_out()
	{
		Controller.level = 7;
		Info_Level banner = Make<Info_Level>();
		banner.xPositionLandScape = 100;
		// Level 7 is shown zero-padded as "07". The first frame moves the banner from its set x of
		// 100 to -2700, off screen.
		Host.Frame();
		Assert.Equal("07", banner.text);
		Assert.Equal(-2700, banner.xPositionLandScape);
		// The banner slides in: -2200 after 0.3 seconds, back at its set 100 by 0.8 seconds. It
		// holds for 2.4 seconds more, then slides out to -2000 or less within 0.3 seconds.
		Host.Run(0.3f);
		Assert.Equal(-2200, banner.xPositionLandScape, 1);
		Host.Run(0.5f);
		Assert.Equal(100, banner.xPositionLandScape);
		Host.Run(2.4f);
		Assert.Equal(100, banner.xPositionLandScape);
		Host.Run(0.3f);
		Assert.True(banner.xPositionLandScape <= -2000);
	}

	[Fact]
	public void hints_cycle_and_the_back_to_start_prompt_shows_when_complete()
	{
		Player_Handle2.complete = false; Player_Handle2.finished = false;
		// The hint counters are static and carry over between the hint objects made below.
		Info_Get_Treasure.info_img = 3;
		Info_gotofinish.info_img = 1;
		foreach (int i in new[] { 1, 2 })
		{
			Info_Get_Treasure hint = Make<Info_Get_Treasure>("Hint");
			hint.info_img_01 = Prefab("T1"); hint.info_img_02 = Prefab("T2"); hint.info_img_03 = Prefab("T3");
			Host.Run(0.3f);
			Assert.Null(GameObject.Find("Hint"));
		}
		// The first hint showed T3 from counter 3 and the second showed T1, leaving the counter at
		// 2. So each hint shows the current image, then advances the counter and wraps after 3.
		// Each hint removes itself within 0.3 seconds.
		Assert.NotNull(Clone("T3"));
		Assert.NotNull(Clone("T1"));
		Assert.Equal(2, Info_Get_Treasure.info_img);

		Info_gotofinish finish = Make<Info_gotofinish>("Finish");
		finish.info_img_01 = Prefab("F1");
		Host.Run(0.3f);
		// The finish hint shows F1 from counter 1 and moves the counter on to 2.
		Assert.NotNull(Clone("F1"));
		Assert.Equal(2, Info_gotofinish.info_img);

		Info_Get_Treasure last = Make<Info_Get_Treasure>("Hint");
		last.info_backtostart = Prefab("BackToStart");
		Make<Info_gotofinish>("Finish");
		// When the run is both complete and finished, the treasure hint shows the back-to-start
		// prompt instead of an image. Both hint objects go, and the treasure counter stays at 2.
		Player_Handle2.complete = true; Player_Handle2.finished = true;
		Host.Run(0.3f);
		Assert.NotNull(Clone("BackToStart"));
		Assert.Null(GameObject.Find("Hint"));
		Assert.Null(GameObject.Find("Finish"));
		Assert.Equal(2, Info_Get_Treasure.info_img);
	}
}

/// <summary>Stands where the scene's player is, counting the Crash messages it gets.</summary>
public class Crashes : MonoBehaviour
{
	/// <summary>
	/// Number of Crash messages received. The timer test expects exactly one after time runs out.
	/// </summary>
	public int count;
	void Crash() { count++; }
}
