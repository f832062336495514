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
	public void boot_loads_saved_progress_and_opens_the_main_menu_after_six_seconds()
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
	public void first_run_saves_car_one_and_plays_the_music()
	{
		GameObject controller = Boot();
		Host.Frame();
		Assert.Equal(1, Controller.Player);
		Assert.Equal(1, PlayerPrefs.GetInt("Player"));
		Assert.True(controller.audio.isPlaying);
		Assert.Equal(1, controller.audio.volume);
	}

	[Fact]
	public void SetInt_message_saves_every_key_and_GetInt_reads_them_back()
	{
		GameObject controller = Boot();
		Controller.totalAmount = 2599.7f;
		Controller.level = 0;
		Controller.Player = 4;
		Controller.Player07 = 1;
		Controller.level_12 = 1;
		Controller.gameMode04 = 1;
		Controller.record = 900;
		Controller.lives = 2;
		Controller.music = 1;
		Controller.rate = 0;
		Controller.controls = "Tilt";

		GameObject.Find("Controller").SendMessage("SetInt", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(2599, PlayerPrefs.GetInt("TotalAmount"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(1, PlayerPrefs.GetInt("Player01"));
		Assert.Equal(1, PlayerPrefs.GetInt("Player07"));
		Assert.Equal("Tilt", PlayerPrefs.GetString("Controls"));

		Controller.totalAmount = 0; Controller.Player = 9; Controller.Player07 = 0; Controller.level = 5;
		Controller.level_12 = 0; Controller.gameMode04 = 0; Controller.record = 0; Controller.lives = 0;
		Controller.music = 0; Controller.rate = 1; Controller.controls = "";
		controller.SendMessage("GetInt", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(2599, Controller.totalAmount);
		Assert.Equal(4, Controller.Player);
		Assert.Equal(1, Controller.Player07);
		Assert.Equal(1, Controller.level);
		Assert.Equal(1, Controller.level_12);
		Assert.Equal(1, Controller.gameMode04);
		Assert.Equal(900, Controller.record);
		Assert.Equal(2, Controller.lives);
		Assert.Equal(1, Controller.music);
		Assert.Equal(0, Controller.rate);
		Assert.Equal("Tilt", Controller.controls);
	}

	[Fact]
	public void music_fades_by_a_tenth_every_tenth_of_a_second_and_turns_on_and_off()
	{
		Controller music = Boot().GetComponent<Controller>();
		Host.Frame();
		Assert.True(music.audio.isPlaying);
		music.StartCoroutine(music.MusicStop());
		Assert.Equal(0.9f, music.audio.volume, 3);
		Host.Frame();
		Assert.Equal(0.8f, music.audio.volume, 3);
		Host.Run(0.4f);
		Assert.Equal(0.4f, music.audio.volume, 3);
		Host.Run(1);
		Assert.Equal(0, music.audio.volume);

		music.MusicOn();
		Assert.Equal(1, music.audio.volume);
		Assert.True(music.audio.isPlaying);
		music.MusicOff();
		Assert.False(music.audio.isPlaying);
	}
}
