/*
 * Checks the components that pick and buy levels, switch game modes, navigate between scenes and
 * run the loading screens. Each test sets static Controller fields, fires a Button message or a
 * click, then reads Controller state, the clones of loading prefabs, saved PlayerPrefs and the
 * scene Host was asked to load. Controller_Object supplies a disabled Controller for the loading
 * screens.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	[Fact]
	public void choosing_a_level_sets_it_sounds_and_brings_the_loading_screen()
	{
		Location_Button_Select select = Make<Location_Button_Select>();
		select.loading = Prefab("Loading");
		select.level = 3;
		// One Button message sets Controller.level, plays the button's sound and instantiates the
		// loading prefab.
		select.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(3, Controller.level);
		Assert.True(select.audio.isPlaying);
		Assert.NotNull(Clone("Loading"));

		Level_Selection_Button button = Make<Level_Selection_Button>();
		button.level = 2;
		button.loading = Prefab("Loading2");
		button.xSizeLandScape = button.ySizeLandScape = 100;
		// The click at (50, 50) falls inside the 100 by 100 landscape rect.
		Click(50, 50);
		Assert.Equal(2, Controller.level);
		Assert.NotNull(Clone("Loading2"));

		Location_Button_Play play = Make<Location_Button_Play>();
		play.loading = Prefab("Loading3");
		play.Button();
		Assert.NotNull(Clone("Loading3"));

		Level_Lock level = Make<Level_Lock>();
		level.level = 4;
		// Level_Lock loads the scene named with the two-digit level: level 4 gives "Level_04", one
		// frame later.
		level.Button();
		Host.Frame();
		Assert.Equal("Level_04", Application.loadedLevelName);
	}

	[Fact]
	public void an_inactive_level_button_does_nothing_on_a_landscape_screen()
	{
		Controller.level = 1;
		Level_Selection_Button button = Make<Level_Selection_Button>();
		button.loading = Prefab("Loading");
		button.xSizeLandScape = button.ySizeLandScape = 100;
		button.buttonActive = false;
		Level_Lock level = Make<Level_Lock>();
		level.level = 2;
		level.xSizeLandScape = level.ySizeLandScape = 100;
		level.buttonActive = false;
		// Both buttons have buttonActive off, so a click inside them changes no level, makes no
		// loading copy and loads no scene.
		Click(50, 50);
		Host.Frame();
		Assert.Equal(1, Controller.level);
		Assert.Null(Clone("Loading"));
		Assert.NotEqual("Level_02", Application.loadedLevelName);
	}

	[Fact]
	public void levels_five_to_twelve_are_chosen_only_when_bought()
	{
		Location_Button_Select select = Make<Location_Button_Select>();
		select.loading = Prefab("Loading");
		Controller.level = 1;
		Controller.level_07 = 0;
		select.level = 7;
		// While level_07 is 0, choosing level 7 leaves the level at 1. Setting it to 1 lets the
		// same call through.
		select.Button();
		Assert.Equal(1, Controller.level);
		Controller.level_07 = 1;
		select.Button();
		Assert.Equal(7, Controller.level);
	}

	[Fact]
	public void buy_button_shows_for_a_locked_level_and_money_above_the_price_unlocks_it()
	{
		AudioClip buy = new AudioClip(), cant = new AudioClip();
		Level_Button_BuyNow button = Make<Level_Button_BuyNow>();
		button.xSizeLandScape = button.ySizeLandScape = 100;
		button.level = 3; button.buy = buy; button.cant = cant;
		Controller.level_03 = 0;
		Controller.totalAmount = 20000;
		// Money of exactly 20000 is not enough: the level stays locked and the cant clip plays. At
		// 20001 the level unlocks and 1 is left, so the price is 20000 and must be exceeded.
		Click(50, 50);
		Assert.Equal(0, Controller.level_03);
		Assert.Equal(cant, button.audio.played[0]);

		Controller.totalAmount = 20001;
		Click(50, 50);
		Assert.Equal(1, Controller.level_03);
		Assert.Equal(1, Controller.totalAmount);
		Assert.Equal(buy, button.audio.played[1]);
		// After the purchase the button draws nothing.
		Host.Frame();
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void game_mode_changes_only_to_an_unlocked_mode()
	{
		GameMode_Button_Select select = Make<GameMode_Button_Select>();
		Controller.gameMode = 1;
		Controller.gameMode03 = 0;
		select.gameMode = 3;
		// Mode 3 is refused while gameMode03 is 0 and accepted once it is 1.
		select.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(1, Controller.gameMode);
		Controller.gameMode03 = 1;
		select.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(3, Controller.gameMode);
	}

	[Fact]
	public void back_home_and_the_promotion_buttons()
	{
		Make<Location_Button_Back>().Button();
		Assert.Equal("Selection", Host.requestedLevel);
		Host.Frame();
		Make<Location_Button_Back>();
		// Releasing Escape does what the Back button does and requests "Selection".
		Input.keysUp.Add(KeyCode.Escape);
		Host.Frame();
		Assert.Equal("Selection", Host.requestedLevel);
		Host.Frame();

		Location_Button_Home home = Make<Location_Button_Home>();
		home.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 100);
		// The home button reacts to the mouse being released inside its 100 by 100 pixelInset. It
		// requests "MainMenu" and plays its sound.
		Input.mouseUp = true; Input.mousePosition = new Vector3(50, 50, 0);
		Host.Frame();
		Assert.Equal("MainMenu", Host.requestedLevel);
		Assert.True(home.audio.isPlaying);

		Location_Button_WatchAMovie movie = Make<Location_Button_WatchAMovie>();
		Location_Button_CrossPromotion promotion = Make<Location_Button_CrossPromotion>();
		movie.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		promotion.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Assert.True(movie.audio.isPlaying);
		Assert.True(promotion.audio.isPlaying);
	}

	/// <summary>
	/// Builds a GameObject named "Controller" with a disabled Controller component on it.
	/// </summary>
	static GameObject Controller_Object()
	{
		GameObject controller = new GameObject("Controller");
		controller.AddComponent<Controller>().enabled = false;
		return controller;
	}

	[Fact]
	public void start_loading_saves_then_opens_the_level_after_three_seconds()
	{
		Controller_Object();
		Controller.level = 0;
		Make<Loading_Start>();
		Host.Frame();
		// With level 0, the first frame stores 1 under "level".
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Host.Run(2.9f);
		// No scene is requested at 2.9 seconds, and -1 means no index has been requested. Index 3
		// is requested once 3 seconds have passed.
		Assert.Null(Host.requestedLevel);
		Assert.Equal(-1, Host.requestedIndex);
		Host.Run(0.1f);
		Assert.Equal(3, Host.requestedIndex);
	}

	[Fact]
	public void home_and_restart_loading_screens()
	{
		Controller_Object();
		Controller.totalAmount = 300;
		Make<Loading_Home>();
		Host.Frame();
		// The home loading screen saves TotalAmount on its first frame and requests "MainMenu"
		// within 0.4 seconds.
		Assert.Equal(300, PlayerPrefs.GetInt("TotalAmount"));
		Host.Run(0.4f);
		Assert.Equal("MainMenu", Host.requestedLevel);
		Host.Frame();

		Controller_Object();
		Controller.level = 2;
		int shown = AdmobAd.Instance().interstitialShown;
		Make<Loading_Restart>();
		Host.Frame();
		// The restart screen shows one interstitial ad on its first frame and, for level 2,
		// requests index 4 after 3 seconds.
		Assert.Equal(shown + 1, AdmobAd.Instance().interstitialShown);
		Host.Run(3);
		Assert.Equal(4, Host.requestedIndex);
	}

	[Fact]
	public void loading_texts_show_the_time_criminals_and_level()
	{
		Controller.time = 60;
		Criminals_Controller.criminals = 7;
		Controller.level = 5;
		Loading_Info_Time time = Make<Loading_Info_Time>();
		Loading_Info_Criminals criminals = Make<Loading_Info_Criminals>();
		Level_Info level = Make<Level_Info>();
		Host.Frame();
		Assert.Equal("60s", time.text);
		Assert.Equal("7", criminals.text);
		Assert.Equal("5", level.text);
		// The time gets an "s" suffix, the counts are plain numbers, and all three are drawn in
		// this order.
		Assert.Equal(new[] { "60s", "7", "5" }, GUI.drawn.ConvertAll(d => d.text));
	}
}
