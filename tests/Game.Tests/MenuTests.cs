/*
 * Checks the main-menu and generic on-screen button components. It covers Escape quitting, the
 * play, config, GPGS, shop and scene-switching buttons, the lock that a shown question places on
 * them, and the layout scaling and sliding of GUI textures. Tests send Button messages or simulate
 * clicks and keys, then read Host's requested scene, Application.loadedLevel, saved PlayerPrefs
 * and what GUI drew.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void Escape_saves_progress_then_quits_but_not_while_a_question_shows()
	{
		new GameObject("Controller").AddComponent<Controller>().enabled = false;
		Make<MainMenu_Button_Quit>();
		Host.Frame();
		Controller.totalAmount = 1234;

		// While a question is shown, Escape neither quits nor saves TotalAmount.
		Controller.showingQuestion = true;
		Input.keysDown.Add(KeyCode.Escape);
		Host.Frame();
		Assert.False(Host.quit);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalAmount"));

		Controller.showingQuestion = false;
		Input.keysDown.Add(KeyCode.Escape);
		Host.Frame();
		Assert.Equal(1234, PlayerPrefs.GetInt("TotalAmount"));
		Assert.True(Host.quit);
	}

	[Fact]
	public void play_button_sounds_then_opens_Selection_and_is_gone()
	{
		Button_Play play = Make<Button_Play>("Play");
		Host.Frame();
		play.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		// The sound starts at once, but "Selection" is requested only on the next frame, which
		// also removes the Play object.
		Assert.True(play.audio.isPlaying);
		Assert.Null(Host.requestedLevel);
		Host.Frame();
		Assert.Equal("Selection", Host.requestedLevel);
		Assert.Null(GameObject.Find("Play"));
	}

	[Fact]
	public void menu_buttons_open_their_scene_or_panel()
	{
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		menu.AddComponent<MainMenu_Button_Config>().config = Prefab("Config");
		menu.AddComponent<MainMenu_Button_GPGS>().gpgs = Prefab("GPGS");
		menu.AddComponent<MainMenu_Button_Shop>();
		// One Button message reaches all three components on the object: the config and GPGS
		// panels are instantiated and the shop requests "Selection".
		menu.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Assert.NotNull(Clone("Config"));
		Assert.NotNull(Clone("GPGS"));
		Assert.Equal("Selection", Host.requestedLevel);

		Host.Frame();
		Assert.Equal(2, Application.loadedLevel);
		// CheckIfAppIsInstalled and Button_Next each lead to level 3 after a frame; Button_Next
		// starts from level 0.
		Make<CheckIfAppIsInstalled>().SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Host.Frame();
		Assert.Equal(3, Application.loadedLevel);
		Application.LoadLevel(0);
		Make<Button_Next>().SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Host.Frame();
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void menu_buttons_do_nothing_while_a_question_shows()
	{
		Controller.showingQuestion = true;
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		menu.AddComponent<MainMenu_Button_Config>().config = Prefab("Config");
		menu.AddComponent<MainMenu_Button_Shop>();
		menu.AddComponent<CheckIfAppIsInstalled>();
		menu.AddComponent<Button_Next>();
		// With a question showing, none of the four buttons acts: no panel appears and the level
		// stays 0.
		menu.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Host.Frame();
		Assert.Null(Clone("Config"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void on_screen_button_scales_the_layout_picks_the_rect_and_sends_Button()
	{
		Screen.width = 960; Screen.height = 540;
		GUI_Texture_Multiplescreens button = Make<GUI_Texture_Multiplescreens>();
		button.xPositionLandScape = 100; button.yPositionLandScape = 200; button.xSizeLandScape = 400; button.ySizeLandScape = 100;
		button.xPositionPortrait = 1000; button.yPositionPortrait = 0; button.xSizePortrait = 200; button.ySizePortrait = 200;
		button.gameObject.AddComponent<MainMenu_Button_Config>().config = Prefab("Config");

		Click(10, 10);
		// On a 960 by 540 screen the landscape rect (100, 200, 400, 100) is drawn at half size,
		// (50, 100, 200, 50), which matches a 960/1920 scale. The click at (10, 10) misses it and
		// the click at (100, 120) hits it.
		Assert.Equal(new Rect(50, 100, 200, 50), GUI.drawn[0].rect);
		Assert.Null(Clone("Config"));
		Click(100, 120);
		Assert.NotNull(Clone("Config"));

		Screen.orientation = ScreenOrientation.Portrait;
		Host.Frame();
		// In portrait the portrait rect (1000, 0, 200, 200) is likewise drawn halved, at (500, 0,
		// 100, 100). With width 800 the expected x is 100 scaled by 800/1920.
		Assert.Equal(new Rect(500, 0, 100, 100), GUI.drawn[0].rect);
		Screen.width = 800;
		Host.Frame();
		Assert.Equal(100 * 800 / 1920f, GUI.drawn[0].rect.x, 3);
	}

	[Fact]
	public void slide_moves_in_from_off_screen_and_inactive_buttons_draw_nothing()
	{
		Screen.orientation = ScreenOrientation.Portrait;
		GUI_Texture_Slide slide = Make<GUI_Texture_Slide>();
		slide.xPositionPortrait = 100;
		Host.Frame();
		// The slide starts 2000 to the left of its set x and moves 400 per frame: -1600, then
		// -1200. It reaches 100 within half a second and stays there.
		Assert.Equal(-2000 + 400, slide.xPositionPortrait, 1);
		Host.Frame();
		Assert.Equal(-1200, slide.xPositionPortrait, 1);
		Host.Run(0.5f);
		Assert.Equal(100, slide.xPositionPortrait);
		Host.Frame();
		Assert.Equal(100, slide.xPositionPortrait);

		Make<GUI_Texture_Location_Button_Play>().button = false;
		Make<Location_Button_Next_GUI>().buttonActive = false;
		Host.Frame();
		// The play button with button off and the next button with buttonActive off draw nothing,
		// so the slide's rect is the only thing drawn.
		Assert.Single(GUI.drawn);
	}
}
