using System.Collections;
using UnityEngine;
using Xunit;

public class BootTests : Scene
{
	static GameObject Boot()
	{
		GameObject controller = new GameObject("Controller");
		controller.AddComponent<Controller>();
		controller.AddComponent<AudioSource>();
		return controller;
	}

	[Fact]
	public void J1_boot_loads_saved_progress_and_opens_the_main_menu_after_six_seconds()
	{
		PlayerPrefs.SetInt("TotalAmount", 5000);
		PlayerPrefs.SetInt("Player", 3);
		PlayerPrefs.SetInt("Music", 1);
		PlayerPrefs.SetInt("level_05", 1);
		PlayerPrefs.SetInt("gameMode03", 1);
		PlayerPrefs.SetInt("Record", 700);
		GameObject controller = Boot();
		controller.audio.Play();

		Host.Frame();
		Assert.Equal(5000, Controller.totalAmount);
		Assert.Equal(3, Controller.Player);
		Assert.Equal(1, Controller.level_05);
		Assert.Equal(1, Controller.gameMode03);
		Assert.Equal(700, Controller.record);
		Assert.Equal(1, Controller.music);
		Assert.False(controller.audio.isPlaying);
		Assert.Equal(-1, Screen.sleepTimeout);

		Host.Run(5.9f);
		Assert.Equal("Controller", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Same(controller, GameObject.Find("Controller"));
	}

	[Fact]
	public void J1_first_run_saves_car_one_and_plays_the_music()
	{
		GameObject controller = Boot();
		Host.Frame();
		Assert.Equal(1, Controller.Player);
		Assert.Equal(1, PlayerPrefs.GetInt("Player"));
		Assert.True(controller.audio.isPlaying);
		Assert.Equal(1, controller.audio.volume);
	}
}
